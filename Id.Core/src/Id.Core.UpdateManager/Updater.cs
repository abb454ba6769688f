using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml.Linq;
using Id.Core.HelpContext;

namespace Id.Core.UpdateManager
{
    /// <summary>
    /// Checks for a newer version and fetches it. The update description at xmlUrl (a path or
    /// any url) reads
    /// <code>&lt;update&gt;&lt;version&gt;2.1.0.0&lt;/version&gt;&lt;file&gt;url of the setup&lt;/file&gt;&lt;/update&gt;</code>
    /// where file may be left out, and then the fileUrl given here is fetched.
    /// </summary>
    public class Updater
    {
        #region Fields

        private readonly string xmlUrl;
        private readonly Version version;
        private readonly string fileUrl;
        private frmUpdate form;
        // The newer version shown in the update window, or null.
        private DownloadedVersionInfo offered;
        private WebClient download;
        private bool stopped;

        #endregion

        #region Constructor

        public Updater(string xmlUrl, Version version, string fileUrl, bool auto)
        {
            this.xmlUrl = xmlUrl;
            this.version = version;
            this.fileUrl = fileUrl;
            this.Auto = auto;
            this.BackForms = new List<string>();
        }

        #endregion

        #region Events

        public event DelegateUpdateRequared UpdateRequared;
        public event DelegateUpdateManagerClosed UpdateManagerClosed;
        public event DelegateUpdateManagerFormShown UpdateManagerFormShown;
        public event HelpContextHandler HelpContextRequested;

        #endregion

        #region Properties

        /// <summary>The names of the forms the update window is shown over, the first open one wins.</summary>
        public List<string> BackForms { get; set; }

        /// <summary>Whether a newer version is fetched as soon as the update window shows it.</summary>
        public bool Auto { get; internal set; }

        #endregion

        #region Check

        /// <summary>
        /// Reads the update description at url and raises UpdateRequared when it offers a newer
        /// version. A description that can't be read is no update, and nothing is shown.
        /// </summary>
        public void SilentCheckForUpdate(string url)
        {
            DownloadedVersionInfo info;

            try
            {
                info = ReadVersionInfo(url);
            }
            catch (Exception)
            {
                return;
            }
            if (info.Version > version && UpdateRequared != null)
            {
                UpdateRequared(this, info);
            }
        }

        /// <summary>
        /// Checks silently, or opens the update window that shows what the check found.
        /// </summary>
        public void Start(bool silent)
        {
            if (silent)
            {
                SilentCheckForUpdate(xmlUrl);
            }
            else
            {
                ShowUpdateForm();
            }
        }

        /// <summary>
        /// Stops a running download; the open update window offers no download any more.
        /// </summary>
        public void Stop()
        {
            stopped = true;
            if (download != null)
            {
                download.CancelAsync();
            }
            if (form != null)
            {
                form.ShowStopped();
            }
        }

        private static DownloadedVersionInfo ReadVersionInfo(string url)
        {
            XElement root = XDocument.Load(url).Root;

            return new DownloadedVersionInfo(new Version(((string)root.Element("version")).Trim()), ((string)root.Element("file") ?? "").Trim());
        }

        #endregion

        #region Window

        public void ShowUpdateForm()
        {
            DownloadedVersionInfo info = null;

            try
            {
                info = ReadVersionInfo(xmlUrl);
            }
            catch (Exception)
            {
            }
            ShowUpdateForm(xmlUrl, info);
        }

        /// <summary>
        /// Shows the update window named "frmUpdate" for version data already read from url
        /// (null when it could not be read).
        /// </summary>
        public void ShowUpdateForm(string url, DownloadedVersionInfo v)
        {
            Form back = null;

            offered = v != null && v.Version > version ? v : null;
            form = new frmUpdate(this, url, version, offered);
            form.Shown += form_Shown;
            form.FormClosing += form_FormClosing;
            form.FormClosed += form_FormClosed;
            form.HelpContextRequested += form_HelpContextRequested;
            foreach (string name in BackForms)
            {
                // A window closed while it loaded can stay listed, disposed, under Mono.
                Form open = Application.OpenForms[name];
                if (back == null && open != null && !open.IsDisposed)
                {
                    back = open;
                }
            }
            form.Show(back);
        }

        private void form_Shown(object sender, EventArgs e)
        {
            // A stopped updater (the check asked for, whose caller asks the licence itself) shows
            // its window quietly: no UpdateManagerFormShown, no download.
            if (stopped)
            {
                return;
            }
            if (UpdateManagerFormShown != null)
            {
                UpdateManagerFormShown(this, EventArgs.Empty);
            }
            if (!stopped && Auto && offered != null)
            {
                Download();
            }
        }

        private void form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (UpdateManagerClosed != null)
            {
                UpdateManagerClosed(this, e);
            }
        }

        private void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            form = null;
        }

        private void form_HelpContextRequested(object sender, HelpContextEventArgs e)
        {
            if (HelpContextRequested != null)
            {
                HelpContextRequested(sender, e);
            }
        }

        #endregion

        #region Download

        /// <summary>
        /// Fetches the offered file into the temp folder.
        /// </summary>
        internal void Download()
        {
            Uri source = new Uri(offered.FileUrl != "" ? offered.FileUrl : fileUrl);
            string target = Path.Combine(Path.GetTempPath(), Path.GetFileName(source.LocalPath));

            download = new WebClient();
            download.DownloadProgressChanged += download_DownloadProgressChanged;
            download.DownloadFileCompleted += download_DownloadFileCompleted;
            download.DownloadFileAsync(source, target, target);
        }

        private void download_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (form != null)
            {
                form.ShowProgress(e.ProgressPercentage);
            }
        }

        private void download_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            download.Dispose();
            download = null;
            if (form == null)
            {
                return;
            }
            if (e.Cancelled)
            {
                form.ShowStopped();
            }
            else if (e.Error != null)
            {
                form.ShowFailed(e.Error.Message);
            }
            else
            {
                form.ShowDownloaded((string)e.UserState);
            }
        }

        #endregion
    }
}
