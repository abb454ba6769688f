using System.Windows.Forms;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// A notice shown over another window (the licence's reason for refusing an update).
    /// </summary>
    public partial class frmNotify : Form
    {
        public frmNotify(string message, string caption)
        {
            InitializeComponent();
            lblMessage.Text = message;
            Text = caption;
        }
    }
}
