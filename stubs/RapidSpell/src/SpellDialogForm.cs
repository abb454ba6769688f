// Part of the stand-in for the Keyoti RapidSpell spell checker: the dialog that shows one word
// not in the word list.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Keyoti.RapidSpell
{
    /// <summary>
    /// Shows a word not in the word list with suggestions. The result tells the choice: OK
    /// changes the word to ChangeTo, Ignore ignores it, Yes adds it to the user's words, Cancel
    /// ends the check.
    /// </summary>
    internal partial class SpellDialogForm : Form
    {
        #region Constructor

        public SpellDialogForm(string word, List<string> suggestions, DialogTexts texts)
        {
            InitializeComponent();
            this.Text = texts.DialogTitleText;
            this.lblNotInDictionary.Text = texts.NotInDictionaryLabelText + " " + word;
            this.lblSuggestions.Text = texts.SuggestionsLabelText;
            this.btnChange.Text = texts.ChangeButtonText;
            this.btnIgnore.Text = texts.IgnoreAllButtonText;
            this.btnAdd.Text = texts.AddButtonText;
            this.btnCancel.Text = texts.CancelButtonText;
            this.txtWord.Text = word;
            if (suggestions.Count == 0)
            {
                this.lstSuggestions.Items.Add(texts.NoSuggestionsText);
                this.lstSuggestions.Enabled = false;
            }
            else
            {
                this.lstSuggestions.Items.AddRange(suggestions.ToArray());
                this.lstSuggestions.SelectedIndex = 0;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The text that replaces the word: the chosen suggestion or what the user typed.
        /// </summary>
        public string ChangeTo
        {
            get { return this.txtWord.Text; }
        }

        #endregion

        #region Events

        private void lstSuggestions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lstSuggestions.Enabled && this.lstSuggestions.SelectedItem != null)
            {
                this.txtWord.Text = (string)this.lstSuggestions.SelectedItem;
            }
        }

        private void lstSuggestions_DoubleClick(object sender, EventArgs e)
        {
            if (this.lstSuggestions.Enabled)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        #endregion
    }
}
