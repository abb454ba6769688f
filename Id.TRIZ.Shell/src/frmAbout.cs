using Id.Core.HelpContext;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// The About box: product, version, copyright and the licence's description, with a link
    /// that the shell hooks to the update check.
    /// </summary>
    public partial class frmAbout : FormHelpContextEx
    {
        public frmAbout(string product, string version, string copyright, string license)
        {
            InitializeComponent();
            Text = "About " + product;
            lblProduct.Text = product;
            lblVersion.Text = "Version " + version;
            lblCopyright.Text = copyright;
            txtLicense.Text = license;
        }
    }
}
