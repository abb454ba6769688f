using System;
using System.Windows.Forms;
using Id.Core.HelpContext;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// Paste special: lists the formats in which the clipboard's content can be pasted into the
    /// text control (a diagram copied in the editor first) and hands back the one chosen.
    /// </summary>
    public partial class frmPasteSpecial : FormHelpContextEx
    {
        #region Constructor

        public frmPasteSpecial()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        public TXTextControl.TextControl TextControl { get; set; }

        /// <summary>
        /// The chosen format: "Diagram" or a TXTextControl.ClipboardFormat; its ToString() names
        /// it to the shell's Paste.
        /// </summary>
        public object SelectedItem
        {
            get { return lstFormats.SelectedItem; }
        }

        #endregion

        #region Event handlers

        private void frmPasteSpecial_Load(object sender, EventArgs e)
        {
            lstFormats.Items.Clear();
            if (Clipboard.ContainsData("DiagramFormat"))
            {
                lstFormats.Items.Add("Diagram");
            }
            foreach (TXTextControl.ClipboardFormat format in TextControl.GetClipboardFormats())
            {
                lstFormats.Items.Add(format);
            }
            if (lstFormats.Items.Count > 0)
            {
                lstFormats.SelectedIndex = 0;
            }
            btnOK.Enabled = lstFormats.Items.Count > 0;
        }

        private void lstFormats_Format(object sender, ListControlConvertEventArgs e)
        {
            switch (e.ListItem.ToString())
            {
                case "Diagram":
                    e.Value = "Diagram";
                    break;
                case "RichTextFormat":
                    e.Value = "Formatted text (RTF)";
                    break;
                case "HTMLFormat":
                    e.Value = "HTML";
                    break;
                case "PlainText":
                    e.Value = "Unformatted text";
                    break;
                case "Image":
                case "TXTextControlImage":
                    e.Value = "Picture";
                    break;
                case "TXTextControlFormat":
                    e.Value = "Document text with its objects";
                    break;
            }
        }

        private void lstFormats_DoubleClick(object sender, EventArgs e)
        {
            if (lstFormats.SelectedItem != null)
            {
                DialogResult = DialogResult.OK;
            }
        }

        #endregion
    }
}
