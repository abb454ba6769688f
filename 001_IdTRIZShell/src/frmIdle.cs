using System.Windows.Forms;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// Tells the user that the session has been idle for too long.
    /// </summary>
    public partial class frmIdle : Form
    {
        public frmIdle()
        {
            InitializeComponent();
        }
    }
}
