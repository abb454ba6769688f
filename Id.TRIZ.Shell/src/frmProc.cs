using System.Windows.Forms;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// A plain "please wait" window; the shell closes it when a failed save ends.
    /// </summary>
    public partial class frmProc : Form
    {
        public frmProc()
        {
            InitializeComponent();
        }
    }
}
