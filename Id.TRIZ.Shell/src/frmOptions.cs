/*
 * Shows and collects the options the caller sets through write-only properties. Most setters write
 * straight into controls. The language, style and topic setters only store values, which the Load
 * handler then uses to fill the combo boxes, so they must be set before the form is shown. On OK,
 * the control states are copied into an OptionsSaveEventArgs and raised through OptionsSaved. Any
 * combo with no selection falls back to the value the caller passed in.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using Id.Core.HelpContext;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// The options dialog: recent files count, what the idea list shows, the context bar, the
    /// language, the ribbon style and the topics that new diagrams, ideas and directions go
    /// under. OK hands the values back in OptionsSaved.
    /// </summary>
    public partial class frmOptions : FormHelpContextEx
    {
        #region Delegates and events

        public delegate void OptionSaveHandler(object sender, OptionsSaveEventArgs e);

        /// <summary>
        /// Raised only from the OK click, before the form closes; Cancel raises nothing.
        /// </summary>
        public event OptionSaveHandler OptionsSaved;

        #endregion

        #region Fields

        private StringCollection languages;
        private string language;
        private Dictionary<string, string> styles;
        private KeyValuePair<string, string> style;
        private Dictionary<string, string> topics;
        private KeyValuePair<string, string> topicTargetDgr;
        private KeyValuePair<string, string> topicTargetIdea;
        private KeyValuePair<string, string> topicTargetDir;

        #endregion

        #region Constructor

        /// <summary>
        /// The language given here is the one preselected, unless the Language setter replaces it
        /// before Load.
        /// </summary>
        public frmOptions(string language)
        {
            InitializeComponent();
            this.language = language;
        }

        #endregion

        #region Properties

        public string Headers
        {
            set { txtHeaders.Text = value; }
        }

        public int MaxFiles
        {
            // Clamps into the control's range, because NumericUpDown throws on a Value outside
            // Minimum..Maximum; with a range of 1..20, 50 becomes 20 and -3 becomes 1.
            set { numMaxFiles.Value = Math.Max(numMaxFiles.Minimum, Math.Min(numMaxFiles.Maximum, value)); }
        }

        public string IdeaTitle
        {
            set { txtIdeaTitle.Text = value; }
        }

        public bool ShowSave
        {
            set { chkShowSave.Checked = value; }
        }

        public bool ShowCreated
        {
            set { chkShowCreated.Checked = value; }
        }

        public bool ShowRate
        {
            set { chkShowRate.Checked = value; }
        }

        public bool ShowCheck
        {
            set { chkShowCheck.Checked = value; }
        }

        public bool IdeaTitleInsert
        {
            set { chkIdeaTitleInsert.Checked = value; }
        }

        public bool ShowContextBar
        {
            set { chkShowContextBar.Checked = value; }
        }

        /// <summary>
        /// The setters from here down only store fields that Load reads, so setting them after Load
        /// has no visible effect.
        /// </summary>
        public StringCollection Languages
        {
            set { languages = value; }
        }

        public string Language
        {
            set { language = value; }
        }

        public Dictionary<string, string> Styles
        {
            set { styles = value; }
        }

        public KeyValuePair<string, string> Style
        {
            set { style = value; }
        }

        public Dictionary<string, string> Topics
        {
            set { topics = value; }
        }

        public KeyValuePair<string, string> TopicTargetDgr
        {
            set { topicTargetDgr = value; }
        }

        public KeyValuePair<string, string> TopicTargetIdea
        {
            set { topicTargetIdea = value; }
        }

        public KeyValuePair<string, string> TopicTargetDir
        {
            set { topicTargetDir = value; }
        }

        #endregion

        #region Event handlers

        private void frmOptions_Load(object sender, EventArgs e)
        {
            // When languages is null, the combo stays empty and only the stored language can be
            // returned on OK.
            if (languages != null)
            {
                foreach (string lng in languages)
                {
                    cmbLanguage.Items.Add(lng);
                }
            }
            // A language not among the items leaves nothing selected, and OK then returns the
            // stored language unchanged.
            cmbLanguage.SelectedItem = language;

            // An unset pair has a null key, which no dictionary key can match, so the combo is
            // filled but nothing is selected.
            FillCombo(cmbStyle, styles, style.Key);
            FillCombo(cmbTopicDgr, topics, topicTargetDgr.Key);
            FillCombo(cmbTopicIdea, topics, topicTargetIdea.Key);
            FillCombo(cmbTopicDir, topics, topicTargetDir.Key);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            OptionsSaveEventArgs args = new OptionsSaveEventArgs();
            args.MaxFiles = (int)numMaxFiles.Value;
            args.ShowSave = chkShowSave.Checked;
            args.ShowCreated = chkShowCreated.Checked;
            args.ShowRate = chkShowRate.Checked;
            args.ShowCheck = chkShowCheck.Checked;
            args.IdeaTitleInsert = chkIdeaTitleInsert.Checked;
            args.ShowContextBar = chkShowContextBar.Checked;
            // Falls back to the stored language, so a missing or unmatched selection never returns
            // null.
            args.Language = cmbLanguage.SelectedItem != null ? cmbLanguage.SelectedItem.ToString() : language;
            // Only the style key is returned, while the topics go back as whole pairs.
            args.Style = SelectedPair(cmbStyle, style).Key;
            args.TopicTargetDgr = SelectedPair(cmbTopicDgr, topicTargetDgr);
            args.TopicTargetIdea = SelectedPair(cmbTopicIdea, topicTargetIdea);
            args.TopicTargetDir = SelectedPair(cmbTopicDir, topicTargetDir);

            if (OptionsSaved != null)
            {
                OptionsSaved(this, args);
            }
            // Set before Close so that ShowDialog returns OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Lists the pairs by their text (Value) and selects the one with the given key.
        /// </summary>
        private static void FillCombo(ComboBox cmb, Dictionary<string, string> items, string selectedKey)
        {
            // Makes each KeyValuePair show its Value text while the item keeps the whole pair for
            // SelectedPair.
            cmb.DisplayMember = "Value";
            // Null or empty input disables the combo and adds nothing, so SelectedItem stays null
            // and OK returns the caller's pair.
            cmb.Enabled = items != null && items.Count > 0;
            if (!cmb.Enabled)
            {
                return;
            }
            foreach (KeyValuePair<string, string> item in items)
            {
                int index = cmb.Items.Add(item);
                // Dictionary keys are unique, so at most one item is selected; if none matches,
                // the combo shows no selection.
                if (item.Key == selectedKey)
                {
                    cmb.SelectedIndex = index;
                }
            }
        }

        private static KeyValuePair<string, string> SelectedPair(ComboBox cmb, KeyValuePair<string, string> current)
        {
            // The cast holds because FillCombo adds only KeyValuePair items to these combos.
            return cmb.SelectedItem != null ? (KeyValuePair<string, string>)cmb.SelectedItem : current;
        }

        #endregion
    }
}
