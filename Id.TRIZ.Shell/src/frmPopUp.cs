using Id.Core.HelpContext;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// The floating format bar shown over selected text: font, size, grow and shrink, bold,
    /// italic, underline, center, colour and format painter. The shell fills the lists, binds
    /// the buttons to the editor's input format and acts on their Tags.
    /// </summary>
    public partial class frmPopUp : FormHelpContextEx
    {
        public frmPopUp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The bar is shown without taking the focus from the editor.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }
    }
}
