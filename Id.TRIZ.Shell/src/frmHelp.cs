using System;
using System.Drawing;
using System.Windows.Forms;
using Id.Core.HelpContext;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// The help window: one shared window showing a page of the help library, with its home
    /// page behind the navigation bar's home button. Instance creates it on first use and again
    /// after it has been closed.
    /// </summary>
    public partial class frmHelp : FormHelpContextEx
    {
        #region Singleton

        private static frmHelp instance = null;

        private frmHelp()
        {
            InitializeComponent();
        }

        public static frmHelp Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new frmHelp();
                }
                return instance;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Shows the page; the size and location apply when the window first opens.
        /// </summary>
        public void ShowForm(Size size, Point location, string homeUrl, string url, bool topLevel, bool toolbar)
        {
            if (!Visible)
            {
                Size = size;
                Location = new Point(Math.Max(0, location.X), Math.Max(0, location.Y));
            }
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            editor1.HomeUrl = homeUrl;
            editor1.Url = url;
            editor1.ShowNavigateToolbar = toolbar;
            TopLevel = topLevel;
            Show();
            Activate();
        }

        #endregion

        #region Event handlers

        private void frmHelp_FormClosed(object sender, FormClosedEventArgs e)
        {
            instance = null;
        }

        private void editor1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            if (editor1.Document != null)
            {
                Text = editor1.Document.Title;
            }
        }

        #endregion
    }
}
