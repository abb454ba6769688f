using System;
using System.Drawing;
using System.Windows.Forms;
using TXTextControl;
using Id.Core.HelpContext;

namespace Id.Core.Navigator
{
    /// <summary>
    /// Asks for a topic's text. TopicText holds the entered text after OK, and the text it was opened with
    /// otherwise, so a cancelled dialog changes nothing. The dialog opens centred over the editor.
    /// </summary>
    public partial class frmTopic : FormHelpContextEx
    {
        #region Fields

        private TextControl textControl;
        private string topicText;

        #endregion

        #region Constructor

        public frmTopic(TextControl textControl, string text, string mode)
        {
            InitializeComponent();
            this.textControl = textControl;
            this.topicText = text;
            txtTopic.Text = text;
            this.Text = mode == "update" ? "Rename topic" : "Topic";
        }

        #endregion

        #region Properties

        public string TopicText
        {
            get { return topicText; }
        }

        #endregion

        #region Events

        private void frmTopic_Load(object sender, EventArgs e)
        {
            Rectangle r = textControl.RectangleToScreen(textControl.ClientRectangle);
            this.Location = new Point(r.Left + (r.Width - this.Width) / 2, r.Top + (r.Height - this.Height) / 2);
            txtTopic.SelectAll();
        }

        private void txtTopic_TextChanged(object sender, EventArgs e)
        {
            // A topic needs a text: a blank heading drops out of the navigator.
            btnOK.Enabled = txtTopic.Text.Trim() != "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            topicText = txtTopic.Text.Trim();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion
    }
}
