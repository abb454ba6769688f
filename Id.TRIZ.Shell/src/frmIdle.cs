using System.Windows.Forms;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// Tells the user that the session has been idle for too long: a notice over every window.
    /// </summary>
    public class frmIdle : frmNotify
    {
        public frmIdle()
            : base("The session has been idle for too long. Your work has been saved.", "Idle")
        {
            this.Name = "frmIdle";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
        }
    }
}
