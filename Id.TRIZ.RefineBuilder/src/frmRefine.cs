using System.Windows.Forms;
using Id.Core.HelpContext;
using Id.Core.HtmlEventHandler;

namespace Id.TRIZ.RefineBuilder
{
    /// <summary>
    /// Shows the refine page that RefBuilder builds. docHandler listens to the page and tells
    /// RefBuilder which refines the user submitted; F1 asks the host for this form's help.
    /// </summary>
    public partial class frmRefine : FormHelpContextEx
    {
        public HtmlEventHandler docHandler;

        public frmRefine()
        {
            InitializeComponent();
            docHandler = new HtmlEventHandler();
        }

        /// <summary>
        /// Loads the page; docHandler takes it over once the browser has it ready.
        /// </summary>
        public void LoadHtmlDocument(string html)
        {
            editor.DocumentText = html;
        }

        private void editor_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            docHandler.Document = editor.Document;
        }
    }
}
