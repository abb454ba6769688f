using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Id.Core.HelpContext;
using Id.TRIZ.Searcher;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// The search window over the help library: it looks the words up in the library's index
    /// (building the index first when there is none) and lists the pages found, best first;
    /// clicking one raises AnchorClicked with its url. One shared window: Instance creates it on
    /// first use and again after it has been closed.
    /// </summary>
    public partial class frmSearchEx : FormHelpContextEx
    {
        #region Events

        public event SearchHandler AnchorClicked;

        #endregion

        #region Fields

        private const int MaxResults = 50;
        private static frmSearchEx instance = null;
        private Id.TRIZ.Searcher.Searcher searcher;

        #endregion

        #region Singleton

        private frmSearchEx()
        {
            InitializeComponent();
        }

        public static frmSearchEx Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new frmSearchEx();
                }
                return instance;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Where the window opens (kept by the shell between openings).
        /// </summary>
        public Point FormLocation { get; set; }

        public Size FormSize { get; set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Shows the window over the library of the root folders (less the excluded ones) with
        /// its index in indexPath.
        /// </summary>
        public void ShowForm(IWin32Window owner, string[] rootDirs, string indexPath, string[] excludeDirs)
        {
            searcher = new Id.TRIZ.Searcher.Searcher(rootDirs, indexPath, excludeDirs);
            searcher.BuildIndexProcess += new BuildIndexHandler(searcher_BuildIndex);
            searcher.BuildIndexFinished += new BuildIndexHandler(searcher_BuildIndex);
            if (!Visible)
            {
                if (!FormSize.IsEmpty)
                {
                    Size = FormSize;
                }
                Location = FormLocation;
                Show(owner);
            }
            Activate();
            txtSearch.Focus();
        }

        #endregion

        #region Event handlers

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (txtSearch.Text.Trim() == "")
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            lstResults.Items.Clear();
            if (!searcher.CheckIndex())
            {
                searcher.RebuidSearchIndex();
            }
            List<SearchResult> results = searcher.Search(txtSearch.Text, MaxResults);
            foreach (SearchResult result in results)
            {
                lstResults.Items.Add(result);
            }
            lblStatus.Text = results.Count + " pages found";
            Cursor = Cursors.Default;
        }

        private void lstResults_Click(object sender, EventArgs e)
        {
            SearchResult result = lstResults.SelectedItem as SearchResult;
            if (result != null && AnchorClicked != null)
            {
                AnchorClicked(this, new SearchHandlerEventArgs(result.Url));
            }
        }

        private void searcher_BuildIndex(object sender, BuildIndexHandlerEventArgs e)
        {
            lblStatus.Text = e.Status;
            lblStatus.Refresh();
        }

        private void frmSearchEx_FormClosed(object sender, FormClosedEventArgs e)
        {
            instance = null;
        }

        #endregion
    }
}
