/*
 * Builds the start screen's two lists from a templates XML string and a recent-files collection,
 * then turns a choice into ProjectEventArgs filled from one project element's attributes. The
 * template list is filled in the same order as the selected project elements, so a list index also
 * indexes projects. New and Open both end in Choose, which raises ProjectClicked and closes with
 * OK; Exit closes with Cancel and raises nothing. UpdateButtons keeps New and Open enabled only
 * while their list has a selection.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Id.Core.HelpContext;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// The start screen: lists the project types of the templates XML and the recent files.
    /// It ends as New (a project type chosen), Open (a recent or another file chosen) or Exit;
    /// New and Open are told through ProjectClicked, Exit by closing without it.
    /// </summary>
    public partial class frmStart : FormHelpContextEx
    {
        #region Nested types

        /// <summary>
        /// Exit is the default: a start screen closed without a choice ends the program.
        /// </summary>
        public enum StartMode
        {
            Exit,
            New,
            Open
        }

        #endregion

        #region Events

        public event ProjectEventHandler ProjectClicked;
        public event EventHandler ClearRecentFiles;

        #endregion

        #region Fields

        private string filters;
        private XmlNodeList projects;

        #endregion

        #region Constructor

        /// <summary>
        /// The help url, the update settings and the old-style templates list are taken as the
        /// shell hands them; the update check itself is the shell's, through lnkCheckUpdate.
        /// </summary>
        public frmStart(StringCollection mru, int maxFiles, string filters, string helpUrl, string downloadXml,
            StringCollection templates, string downloadFile, bool downloadAuto, string templatesXML)
        {
            InitializeComponent();
            this.filters = filters;
            MaxFiles = maxFiles;

            XmlDocument doc = new XmlDocument();
            // With no resolver, external resources named in the XML are not fetched; a malformed
            // string makes LoadXml throw, so the constructor fails.
            doc.XmlResolver = null;
            doc.LoadXml(templatesXML);
            // Every child element of the root projects element counts as a project type, whatever
            // its tag name.
            projects = doc.SelectNodes("/projects/*");
            foreach (XmlNode node in projects)
            {
                // One item per node, even an empty one when name is missing, keeps list index i
                // pointing at projects[i].
                lstTemplates.Items.Add(GetAttribute(node, "name"));
            }
            if (lstTemplates.Items.Count > 0)
            {
                lstTemplates.SelectedIndex = 0;
            }

            foreach (string file in mru)
            {
                lstRecent.Items.Add(file);
            }
            UpdateButtons();
        }

        #endregion

        #region Properties

        /// <summary>
        /// How many files the recent-files list keeps.
        /// </summary>
        public int MaxFiles
        {
            get { return (int)numMaxFiles.Value; }
            // NumericUpDown throws on values outside Minimum..Maximum, so the value is clamped
            // first: anything above Maximum becomes Maximum, anything below Minimum becomes
            // Minimum.
            set { numMaxFiles.Value = Math.Max(numMaxFiles.Minimum, Math.Min(numMaxFiles.Maximum, value)); }
        }

        #endregion

        #region Event handlers

        private void btnNew_Click(object sender, EventArgs e)
        {
            if (lstTemplates.SelectedIndex < 0)
            {
                return;
            }
            // Relies on the template list matching projects index for index, as filled in the
            // constructor.
            ProjectEventArgs args = CreateArgs(projects[lstTemplates.SelectedIndex]);
            args.Mode = StartMode.New;
            args.FileName = string.Empty;
            Choose(args);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (lstRecent.SelectedItem != null)
            {
                OpenFile(lstRecent.SelectedItem.ToString());
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = filters;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    OpenFile(dlg.FileName);
                }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Cancel marks the Exit case: no ProjectClicked is raised.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void lnkClearRecent_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            lstRecent.Items.Clear();
            // With the list empty nothing is selected, so this disables Open before listeners hear
            // of the clear.
            UpdateButtons();
            if (ClearRecentFiles != null)
            {
                ClearRecentFiles(this, EventArgs.Empty);
            }
        }

        private void lstTemplates_DoubleClick(object sender, EventArgs e)
        {
            // Routing through the button handler applies the same no-selection guard to double
            // clicks.
            btnNew_Click(sender, e);
        }

        private void lstRecent_DoubleClick(object sender, EventArgs e)
        {
            btnOpen_Click(sender, e);
        }

        private void lst_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Opens the file as the project type of its extension (the first type when none has it).
        /// </summary>
        private void OpenFile(string fileName)
        {
            // With no project types there is nothing to open as, so the choice is dropped and the
            // screen stays open.
            if (projects.Count == 0)
            {
                return;
            }
            // "C:\work\a.TRZ" gives "TRZ"; a name without extension gives "", which matches a
            // project lacking an ext attribute.
            string ext = Path.GetExtension(fileName).TrimStart('.');
            // The fallback when no extension matches.
            XmlNode project = projects[0];
            foreach (XmlNode node in projects)
            {
                // Case is ignored, so "TRZ" matches ext="trz"; the first match in document order
                // wins.
                if (string.Equals(GetAttribute(node, "ext"), ext, StringComparison.OrdinalIgnoreCase))
                {
                    project = node;
                    break;
                }
            }
            ProjectEventArgs args = CreateArgs(project);
            args.Mode = StartMode.Open;
            args.FileName = fileName;
            Choose(args);
        }

        private void Choose(ProjectEventArgs args)
        {
            if (ProjectClicked != null)
            {
                // Handlers run while the form is still open and before DialogResult is set.
                ProjectClicked(this, args);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private static ProjectEventArgs CreateArgs(XmlNode project)
        {
            ProjectEventArgs args = new ProjectEventArgs();
            args.Id = GetAttribute(project, "id");
            args.HomeUrl = GetAttribute(project, "homeurl");
            args.Directions = GetAttribute(project, "directions");
            // For ext="trz" this gives "Project Files(*.trz)|*.trz"; a missing ext gives "Project
            // Files(*.)|*.".
            args.Filter = "Project Files(*." + GetAttribute(project, "ext") + ")|*." + GetAttribute(project, "ext");
            args.TabProduct = GetAttribute(project, "tabproduct");
            // Only the exact lower-case text "true" turns the wizard on; "True" or a missing
            // attribute leaves it off.
            args.WizardShow = GetAttribute(project, "wizard") == "true";
            args.WizardPath = GetAttribute(project, "wizardpath");
            return args;
        }

        private static string GetAttribute(XmlNode node, string name)
        {
            XmlAttribute attr = node.Attributes[name];
            // A missing attribute yields an empty string, so callers never see null.
            return attr != null ? attr.Value : string.Empty;
        }

        private void UpdateButtons()
        {
            btnNew.Enabled = lstTemplates.SelectedIndex >= 0;
            btnOpen.Enabled = lstRecent.SelectedIndex >= 0;
        }

        #endregion
    }
}
