using System.Windows.Forms;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// The progress screen shown while a project is opened or saved, or a report written: one at
    /// a time, with the step the shell reports in UpdateForm: the "please wait" window with a status text.
    /// </summary>
    public class frmProcEx : frmProc
    {
        #region Fields

        private static frmProcEx proc = null;

        #endregion

        #region Constructor

        private frmProcEx()
        {
            this.Name = "frmProcEx";
        }

        #endregion

        #region Static methods

        public static void ShowProcesScreen()
        {
            if (proc == null)
            {
                proc = new frmProcEx();
                proc.Show();
            }
            proc.Refresh();
        }

        /// <summary>
        /// Shows the step's text; does nothing when the screen is not shown.
        /// </summary>
        public static void UpdateForm(string text)
        {
            if (proc != null)
            {
                proc.lblStatus.Text = text;
                proc.Refresh();
            }
        }

        /// <summary>
        /// Disposes the screen: a close is ignored while a modal window (the image viewer) has disabled it.
        /// </summary>
        public static void CloseForm()
        {
            if (proc != null)
            {
                proc.Dispose();
                proc = null;
            }
        }

        #endregion
    }
}
