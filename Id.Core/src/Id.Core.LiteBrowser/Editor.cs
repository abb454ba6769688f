using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Id.Core.LiteBrowser
{
    /// <summary>
    /// A small browser and HTML editor: a WebBrowser under a navigate toolbar (back, forward,
    /// home, zoom, save, open in the outside browser) and an edit toolbar. Showing the edit
    /// toolbar makes the page editable; its buttons format the selection with the editor's
    /// font and colours. The browser's events are passed on with this control as the sender.
    /// </summary>
    public partial class Editor : UserControl
    {
        #region Events

        public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;
        public event WebBrowserNavigatingEventHandler Navigating;
        public event WebBrowserNavigatedEventHandler Navigated;

        #endregion

        private string documentText = string.Empty;
        private string url;
        private string homeUrl;
        private bool showEditToolbar = false;
        private bool showNavigateToolbar = true;
        private bool browseMode = true;
        private bool saveDialog = true;

        public Editor()
        {
            InitializeComponent();
        }

        #region Properties

        public HtmlDocument Document
        {
            get { return webBrowser.Document; }
        }

        /// <summary>
        /// The page's HTML. Without a rendering engine the browser keeps no document, and the
        /// text last set is given back.
        /// </summary>
        public string DocumentText
        {
            get { return webBrowser.Document != null ? webBrowser.DocumentText : documentText; }
            set
            {
                documentText = value;
                webBrowser.DocumentText = value;
            }
        }

        /// <summary>
        /// The address shown; setting a non-empty one navigates to it.
        /// </summary>
        public string Url
        {
            get { return url; }
            set
            {
                url = value;
                if (!string.IsNullOrEmpty(value))
                {
                    webBrowser.Navigate(value);
                }
            }
        }

        public string HomeUrl
        {
            get { return homeUrl; }
            set { homeUrl = value; }
        }

        /// <summary>
        /// The body's HTML; set on a control with no page, it makes a page of it.
        /// </summary>
        public string BodyHtml
        {
            get { return webBrowser.Document != null && webBrowser.Document.Body != null ? webBrowser.Document.Body.InnerHtml : null; }
            set
            {
                if (webBrowser.Document != null && webBrowser.Document.Body != null)
                {
                    webBrowser.Document.Body.InnerHtml = value;
                }
                else if (value != null)
                {
                    DocumentText = "<html><body>" + value + "</body></html>";
                }
            }
        }

        /// <summary>
        /// The body's plain text; set on a control with no page, it makes a page of it.
        /// </summary>
        public string BodyText
        {
            get { return webBrowser.Document != null && webBrowser.Document.Body != null ? webBrowser.Document.Body.InnerText : null; }
            set
            {
                if (webBrowser.Document != null && webBrowser.Document.Body != null)
                {
                    webBrowser.Document.Body.InnerText = value;
                }
                else if (value != null)
                {
                    DocumentText = "<html><body>" + WebUtility.HtmlEncode(value) + "</body></html>";
                }
            }
        }

        /// <summary>
        /// The page zoom as text, e.g. "100%"; the user changes it in the navigate toolbar.
        /// </summary>
        public string ZoomFactor
        {
            get { return cmbZoom.Text; }
            set
            {
                cmbZoom.Text = value;
                ApplyZoom();
            }
        }

        /// <summary>
        /// Font that the edit toolbar's Font button gives the selection.
        /// </summary>
        public string FontName { get; set; }

        /// <summary>
        /// HTML font size that the edit toolbar's Font button gives the selection.
        /// </summary>
        public FontSize FontSize { get; set; } = FontSize.Three;

        /// <summary>
        /// Background colour that the edit toolbar's Color button gives the selection.
        /// </summary>
        public Color EditorBackColor { get; set; }

        /// <summary>
        /// Text colour that the edit toolbar's Color button gives the selection.
        /// </summary>
        public Color EditorForeColor { get; set; }

        /// <summary>
        /// Shows the edit toolbar and makes the page editable.
        /// </summary>
        public bool ShowEditToolbar
        {
            get { return showEditToolbar; }
            set
            {
                showEditToolbar = value;
                tsEdit.Visible = value;
                ApplyDesignMode();
            }
        }

        public bool ShowNavigateToolbar
        {
            get { return showNavigateToolbar; }
            set
            {
                showNavigateToolbar = value;
                tsNavigate.Visible = value;
            }
        }

        /// <summary>
        /// With browse mode on, the page offers the browser's own context menu and shortcuts.
        /// </summary>
        public bool BrowseMode
        {
            get { return browseMode; }
            set
            {
                browseMode = value;
                webBrowser.IsWebBrowserContextMenuEnabled = value;
                webBrowser.WebBrowserShortcutsEnabled = value;
            }
        }

        /// <summary>
        /// Offers the Save button, which saves the page to a file the user picks.
        /// </summary>
        public bool SaveDialog
        {
            get { return saveDialog; }
            set
            {
                saveDialog = value;
                btnSave.Visible = value;
            }
        }

        public bool ScrollEnabled
        {
            get { return webBrowser.ScrollBarsEnabled; }
            set { webBrowser.ScrollBarsEnabled = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Empties the page.
        /// </summary>
        public void Clear()
        {
            DocumentText = "<html><body></body></html>";
        }

        /// <summary>
        /// Opens the current address in the outside web browser.
        /// </summary>
        public void OpenBrowser()
        {
            OpenBrowser(Url);
        }

        /// <summary>
        /// A browser that cannot be started is reported, as the shell reports a report it cannot open.
        /// </summary>
        public void OpenBrowser(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                Id.Core.IdObjects.TopMostMessageBox.Show(ex.Message, btnOpenBrowser.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ApplyZoom()
        {
            int percent;

            // The optical zoom (63) of the browser's engine, without a prompt (2); with no page
            // loaded there is nothing to zoom.
            if (webBrowser.Document != null && int.TryParse(ZoomFactor.TrimEnd('%'), out percent))
            {
                ((dynamic)webBrowser.ActiveXInstance).ExecWB(63, 2, percent, IntPtr.Zero);
            }
        }

        private void ApplyDesignMode()
        {
            if (webBrowser.Document != null)
            {
                ((dynamic)webBrowser.Document.DomDocument).designMode = showEditToolbar ? "On" : "Off";
            }
        }

        #endregion

        #region Browser events

        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            ApplyZoom();
            ApplyDesignMode();

            if (DocumentCompleted != null)
            {
                DocumentCompleted(this, e);
            }
        }

        private void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (Navigating != null)
            {
                Navigating(this, e);
            }
        }

        private void webBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            url = e.Url.ToString();

            if (Navigated != null)
            {
                Navigated(this, e);
            }
        }

        #endregion

        #region Toolbar events

        private void btnBack_Click(object sender, EventArgs e)
        {
            webBrowser.GoBack();
        }

        private void btnForward_Click(object sender, EventArgs e)
        {
            webBrowser.GoForward();
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            Url = HomeUrl;
        }

        private void cmbZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            ApplyZoom();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "HTML (*.htm;*.html)|*.htm;*.html";

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    File.WriteAllText(dlg.FileName, DocumentText);
                }
            }
        }

        private void btnOpenBrowser_Click(object sender, EventArgs e)
        {
            OpenBrowser();
        }

        private void btnFormat_Click(object sender, EventArgs e)
        {
            if (webBrowser.Document != null)
            {
                webBrowser.Document.ExecCommand((string)((ToolStripItem)sender).Tag, false, null);
            }
        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            if (webBrowser.Document != null)
            {
                if (!string.IsNullOrEmpty(FontName))
                {
                    webBrowser.Document.ExecCommand("FontName", false, FontName);
                }
                webBrowser.Document.ExecCommand("FontSize", false, (int)FontSize);
            }
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            if (webBrowser.Document != null)
            {
                webBrowser.Document.ExecCommand("ForeColor", false, ColorTranslator.ToHtml(EditorForeColor));
                webBrowser.Document.ExecCommand("BackColor", false, ColorTranslator.ToHtml(EditorBackColor));
            }
        }

        #endregion
    }
}
