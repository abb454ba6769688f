using System;
using System.Windows.Forms;
using Id.Core.HelpContext;
using TXTextControl;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// The hyperlink dialog: for a new link it asks for the text and the address and raises
    /// NewHyperlinkCreated; for an existing link (its field given) OK raises
    /// UpdatedHyperlinkCreated and Remove raises RemoveHyperlink.
    /// </summary>
    public partial class frmHyperLink : FormHelpContextEx
    {
        #region Events

        public event SubmitedHyperLinkHandler NewHyperlinkCreated;
        public event SubmitedHyperLinkHandler UpdatedHyperlinkCreated;
        public event SubmitedHyperLinkHandler RemoveHyperlink;

        #endregion

        #region Fields

        private TextField textField;

        #endregion

        #region Constructors

        public frmHyperLink()
        {
            InitializeComponent();
            btnRemove.Visible = false;
            UpdateOkButton();
        }

        public frmHyperLink(string text) : this()
        {
            txtText.Text = text;
        }

        /// <summary>
        /// Edits the link of the field (a link field of the document or a HypertextLink).
        /// </summary>
        public frmHyperLink(TextField textField, string text, string url) : this()
        {
            this.textField = textField;
            txtText.Text = text;
            txtUrl.Text = url;
            btnRemove.Visible = true;
        }

        #endregion

        #region Event handlers

        private void txtUrl_TextChanged(object sender, EventArgs e)
        {
            UpdateOkButton();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string text = txtText.Text.Trim() != "" ? txtText.Text : txtUrl.Text;
            SubmitedHyperLinkArgs args = new SubmitedHyperLinkArgs(textField, txtUrl.Text.Trim(), text);
            SubmitedHyperLinkHandler handler = textField == null ? NewHyperlinkCreated : UpdatedHyperlinkCreated;
            if (handler != null)
            {
                handler(this, args);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (RemoveHyperlink != null)
            {
                RemoveHyperlink(this, new SubmitedHyperLinkArgs(textField, txtUrl.Text.Trim(), txtText.Text));
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        #region Private methods

        private void UpdateOkButton()
        {
            btnOK.Enabled = txtUrl.Text.Trim() != "";
        }

        #endregion
    }
}
