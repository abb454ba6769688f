using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// The splash screen shown while the main window is built: the splash text (RTF) beside the
    /// program's logo. One at a time; CloseForm takes it away.
    /// </summary>
    public partial class SplashForm : Form
    {
        #region Fields

        private static SplashForm splash = null;

        #endregion

        #region Constructor

        private SplashForm(string rtf, string logoPath)
        {
            InitializeComponent();
            try
            {
                rtbSplash.Rtf = rtf;
            }
            catch (ArgumentException)
            {
                rtbSplash.Text = rtf;
            }
            // Read through a stream: file access resolves the program's backslash paths under
            // Mono, Image.FromFile does not.
            if (File.Exists(logoPath))
            {
                picLogo.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(logoPath)));
            }
        }

        #endregion

        #region Static methods

        /// <summary>
        /// Shows the splash screen; the parameter is a string array of the splash RTF and the
        /// logo's path.
        /// </summary>
        public static void ShowSplashScreen(object displayParams)
        {
            if (splash != null)
            {
                return;
            }
            string[] values = (string[])displayParams;
            splash = new SplashForm(values[0], values[1]);
            splash.Show();
            splash.Refresh();
            // Mono paints only when the pending messages are handled, and the main window is built
            // before the message loop runs.
            Application.DoEvents();
        }

        public static void CloseForm()
        {
            if (splash != null)
            {
                splash.Close();
                splash = null;
            }
        }

        #endregion
    }
}
