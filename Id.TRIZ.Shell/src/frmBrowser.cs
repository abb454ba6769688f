/*
 * Shows web pages in one reusable window. Callers get the window through Instance and pass its
 * size, position, home and page URLs and toolbar choice to ShowForm, and may redirect it later
 * with Navigate. ShowForm stores these values in fields, pushes them to the embedded editor
 * through UpdateFormControls, then shows the form. The Load handler applies the stored size and
 * position and pushes the values again. The page title becomes the caption after each navigation,
 * and closing the window clears the shared instance so the next request builds a new one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Id.Core.HelpContext;
using Id.Core.FileHandler;
using Id.Core.LiteBrowser;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// One shared browser window; Instance creates it on first use and again after it has been
    /// closed.
    /// </summary>
    public class frmBrowser : FormHelpContextEx
    {
        #region Singleton
        /// <summary>
        /// Guards creation in Instance so two threads asking at once get the same window.
        /// </summary>
        static object lockThis = new object();
        static frmBrowser instance = null;
        private frmBrowser()
        {
            Init();
        }
        /// <summary>
        /// Returns the live window or builds one; the constructor runs Init, so the editor is
        /// configured before any caller sees the form.
        /// </summary>
        public static frmBrowser Instance
        {
            get
            {
                lock (lockThis)
                {
                    if (instance == null)
                    {
                        instance = new frmBrowser();
                    }
                    return instance;
                }
            }
        }
        #endregion
        /// <summary>
        /// Negative coordinates are clamped to zero, so (-20, 150) is stored as (0, 150) and the
        /// stored position has no negative component.
        /// </summary>
        public void ShowForm(Size size, Point location, string homeUrl, string url,
            bool topLevel, bool toolbar)
        {
            frmSize = size;
            // save location
            if (location.X < 0)
                location.X = 0;
            if (location.Y < 0)
                location.Y = 0;
            frmLocation = location;

            this.homeUrl = homeUrl;
            this.url = url;
            this.toolbar = toolbar;

            // A minimized window is restored so that calling ShowForm on it brings it back into
            // view.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            // The editor is set up before Show so the page starts loading before the window
            // appears.
            UpdateFormControls();
            TopLevel = topLevel;
            Show();
        }
        /// <summary>
        /// Works like the other overload, but the first Show attaches the window to owner; on a
        /// visible window only the stored values and editor settings change.
        /// </summary>
        public void ShowForm(Size size, Point location, string homeUrl, string url,
            bool topLevel, bool toolbar, IWin32Window owner)
        {
            frmSize = size;
            // save location
            if (location.X < 0)
                location.X = 0;
            if (location.Y < 0)
                location.Y = 0;
            frmLocation = location;

            this.homeUrl = homeUrl;
            this.url = url;
            this.toolbar = toolbar;

            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            UpdateFormControls();
            TopLevel = topLevel;
            // A window that is already shown is reused: showing it again with an owner throws.
            if (!Visible)
            {
                Show(owner);
            }
        }
        /// <summary>
        /// The stored url is not updated, so the next ShowForm loads its own url.
        /// </summary>
        public void Navigate(string url, bool topmost)
        {
            // Goes straight to the editor; topmost sets whether the window stays above other
            // windows.
            editor1.Url = url;
            TopMost = topmost;
        }
        /// <summary>
        /// Keep dispose function
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is checked for null because nothing in this class assigns it.
            if (disposing == true && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Private
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBrowser));
            this.lnkOpenBrouser = new System.Windows.Forms.LinkLabel();
            this.editor1 = new Id.Core.LiteBrowser.Editor();
            this.SuspendLayout();
            // 
            // lnkOpenBrouser
            // 
            this.lnkOpenBrouser.ActiveLinkColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lnkOpenBrouser, "lnkOpenBrouser");
            this.lnkOpenBrouser.BackColor = System.Drawing.Color.DarkBlue;
            this.lnkOpenBrouser.LinkColor = System.Drawing.Color.White;
            this.lnkOpenBrouser.Name = "lnkOpenBrouser";
            this.lnkOpenBrouser.TabStop = true;
            this.lnkOpenBrouser.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkOpenBrouser_LinkClicked);
            // 
            // editor1
            // 
            this.editor1.BodyHtml = null;
            this.editor1.BodyText = null;
            resources.ApplyResources(this.editor1, "editor1");
            this.editor1.DocumentText = "<html><body></body></html>";
            this.editor1.EditorBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.editor1.EditorForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.editor1.FontName = null;
            this.editor1.FontSize = Id.Core.LiteBrowser.FontSize.Four;
            this.editor1.HomeUrl = null;
            this.editor1.Name = "editor1";
            this.editor1.SaveDialog = true;
            this.editor1.ScrollEnabled = true;
            this.editor1.ShowEditToolbar = false;
            this.editor1.ShowNavigateToolbar = true;
            this.editor1.Url = null;
            this.editor1.ZoomFactor = "100%";
            this.editor1.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.editor1_Navigating);
            this.editor1.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.editor1_Navigated);
            // 
            // frmBrowser
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lnkOpenBrouser);
            this.Controls.Add(this.editor1);
            this.Name = "frmBrowser";
            this.ShowIcon = false;
            this.Tag = "browser";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBrowser_FormClosing);
            this.Load += new System.EventHandler(this.frmBrowser_Load);
            this.Shown += new System.EventHandler(this.frmBrowser_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Home and page URLs from the last ShowForm; UpdateFormControls copies them into the
        /// editor.
        /// </summary>
        private string homeUrl = string.Empty;
        private string url = string.Empty;
        /// <summary>
        /// Size and position from the last ShowForm, applied only in the Load handler.
        /// </summary>
        private Size frmSize;
        private Point frmLocation;
        private bool topMost = false;
        private bool toolbar = false;

        /// <summary>
        /// Runs once per window from the constructor: builds the designer controls, then hides the
        /// edit toolbar.
        /// </summary>
        private void Init()
        {
            InitializeComponent();
            editor1.ShowEditToolbar = false;
            // This overrides the designer default; the toolbar appears only when ShowForm asks for
            // it.
            editor1.ShowNavigateToolbar = false;
            editor1.BrowseMode = false;
        }
        /// <summary>
        /// Called from both ShowForm overloads and from the Load handler, so the editor always
        /// reflects the latest stored values.
        /// </summary>
        private void UpdateFormControls()
        {
            editor1.HomeUrl = homeUrl;
            editor1.Url = url;
            editor1.ShowNavigateToolbar = toolbar;
        }
        private void frmBrowser_Load(object sender, EventArgs e)
        {
            // Load runs only before the first Show, so later ShowForm calls on an open window do
            // not resize or move it.
            Size = frmSize;
            Location = frmLocation;

            // The match is case-insensitive; a URL containing "illustrations" gets no minimize
            // box.
            MinimizeBox = editor1.Url.ToUpper().IndexOf("ILLUSTRATIONS") > -1 ? false : true;

            // Pushes the stored values to the editor once more as the window loads.
            UpdateFormControls();
        }
        private void frmBrowser_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A closed form cannot be shown again, so clearing the reference makes the next
            // Instance call build a fresh window.
            instance = null;
        }
        private void frmBrowser_Shown(object sender, EventArgs e)
        {
            // Shown fires once per window, so only its first appearance is brought to the
            // foreground here.
            Activate();
        }
        private void editor1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // The caption follows the page title after each completed navigation.
            this.Text = this.editor1.Document.Title;
        }
        private void lnkOpenBrouser_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            editor1.OpenBrowser();
        }

        private void editor1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {

        }


        #endregion
        // control panel elements.
        private LinkLabel lnkOpenBrouser;
        private Editor editor1;
    }
}
