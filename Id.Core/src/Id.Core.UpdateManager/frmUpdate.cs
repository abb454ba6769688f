/*
 * Shows the installed version next to an offered one and drives a download through the Updater it
 * is given. The Updater reports back through ShowProgress, ShowStopped, ShowFailed and
 * ShowDownloaded. Once ShowDownloaded has stored a path, the Download button becomes Install, and
 * its next click starts that file and closes the window. The auto-download check box writes
 * straight through to Updater.Auto.
 */
using System;
using System.Diagnostics;
using Id.Core.HelpContext;

namespace Id.Core.UpdateManager
{
    /// <summary>
    /// The update window: the running version, what the update description offers, and the
    /// download of the newer version, which is then started to install it.
    /// </summary>
    public partial class frmUpdate : FormHelpContextEx
    {
        #region Fields

        private readonly Updater updater;
        // The downloaded file, once there is one.
        private string downloaded;

        #endregion

        #region Constructor

        public frmUpdate(Updater updater, string url, Version current, DownloadedVersionInfo offered)
        {
            InitializeComponent();
            this.updater = updater;
            lblCurrent.Text = "Installed version: " + current;
            if (offered != null)
            {
                lblOffered.Text = "Version " + offered.Version + " is available.";
            }
            else
            {
                lblOffered.Text = "No newer version is offered at " + url + ".";
            }
            // A null offer leaves nothing to download, so the button stays off.
            btnDownload.Enabled = offered != null;
            chkAuto.Checked = updater.Auto;
        }

        #endregion

        #region Shown state

        internal void ShowProgress(int percent)
        {
            // percent must lie within the bar's range, which is 0 to 100 by default, or the
            // assignment throws.
            progressBar.Value = percent;
        }

        internal void ShowStopped()
        {
            btnDownload.Enabled = false;
            lblStatus.Text = "No download.";
        }

        internal void ShowFailed(string message)
        {
            lblStatus.Text = "The download failed: " + message;
        }

        internal void ShowDownloaded(string path)
        {
            downloaded = path;
            progressBar.Value = 100;
            lblStatus.Text = "Downloaded to " + path;
            btnDownload.Text = "Install";
        }

        #endregion

        #region Handlers

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // A stored path means the download has finished, so this click installs instead of
            // downloading again.
            if (downloaded != null)
            {
                Process.Start(downloaded);
                Close();
            }
            else
            {
                // The button is disabled first so that a second click cannot start another
                // download while this one runs.
                btnDownload.Enabled = false;
                lblStatus.Text = "Downloading...";
                updater.Download();
            }
        }

        private void chkAuto_CheckedChanged(object sender, EventArgs e)
        {
            updater.Auto = chkAuto.Checked;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
