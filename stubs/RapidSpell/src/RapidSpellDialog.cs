// Stand-in for Keyoti.RapidSpell.RapidSpellDialog of the Keyoti RapidSpell spell checker: checks
// the words of the registered text controls against a word list (by default Debian's
// /usr/share/dict/words), asks about each word not in it, and offers suggestions by edit distance.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Keyoti.RapidSpell.Options;

namespace Keyoti.RapidSpell
{
    /// <summary>
    /// The spelling checker of the shell's text controls: Check walks them with a dialog, and
    /// GetSuggestionsToolStripItems gives the context menu items for the word at the caret.
    /// </summary>
    public class RapidSpellDialog : Component
    {
        #region Fields

        private const string DefaultWordListPath = "/usr/share/dict/words";
        private const int MaxEditDistance = 2;
        private const int MaxSuggestions = 8;

        private static readonly Regex WordPattern = new Regex(@"[\p{L}\p{N}]+(?:['’]\p{L}+)*");
        private static readonly Regex AddressPattern = new Regex(@"\S+@\S+\.\S+|\w+://\S+|www\.\S+");

        private readonly List<TextBoxBase> textComponents = new List<TextBoxBase>();
        private readonly HashSet<string> ignoredWords = new HashSet<string>();
        private HashSet<string> words;
        private HashSet<string> userWords;

        #endregion

        #region Constructor

        public RapidSpellDialog(IContainer container)
        {
            container.Add(this);
            this.Texts = new DialogTexts();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The captions of the dialog and of the context menu items.
        /// </summary>
        public DialogTexts Texts { get; }

        /// <summary>
        /// The word list, one word a line; null means /usr/share/dict/words.
        /// </summary>
        public string DictFilePath { get; set; }

        /// <summary>
        /// The file the added words are kept in, one a line; null keeps them for this session only.
        /// </summary>
        public string UserDictionaryFile { get; set; }

        /// <summary>
        /// With true the suggestions for the word at the caret are offered while typing.
        /// </summary>
        public bool CheckAsYouType { get; set; }

        /// <summary>
        /// A control checked by Check besides the registered ones.
        /// </summary>
        public TextBoxBase TextBoxBaseToCheck { get; set; }

        /// <summary>
        /// The owner of the dialog; null means the form of the checked control.
        /// </summary>
        public IWin32Window ModalOwner { get; set; }

        public bool IgnoreURLsAndEmailAddresses { get; set; }
        public bool IgnoreWordsWithDigits { get; set; }
        public bool IgnoreCapitalizedWords { get; set; }
        public bool IncludeUserDictionaryInSuggestions { get; set; }
        public bool CheckReadOnlyTextBoxes { get; set; }
        public bool CheckDisabledTextBoxes { get; set; }
        public bool ShowFinishedBoxAtEnd { get; set; }

        // The dialog's window settings.
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public bool ControlBox { get; set; }
        public FormBorderStyle FormBorderStyle { get; set; }
        public Icon Icon { get; set; }
        public Point Location { get; set; }
        public bool MinimizeBox { get; set; }
        public bool ShowInTaskbar { get; set; }
        public SizeGripStyle SizeGripStyle { get; set; }
        public FormStartPosition StartPosition { get; set; }
        public bool TopMost { get; set; }

        // Settings the shell's designer sets that this stand-in keeps without acting on them.
        public OperationScope AllOperationScope { get; set; }
        public Hashtable AutoCorrectionMap { get; set; }
        public int ConsiderationRange { get; set; }
        public ContextMenuStrip ContextMenuStripDefault { get; set; }
        public LanguageType GUILanguage { get; set; }
        public LanguageType LanguageParser { get; set; }
        public Form MdiParent { get; set; }
        public string OptionsFileName { get; set; }
        public UserOptions.StorageType OptionsStorageLocation { get; set; }
        public SuggestionsMethodType SuggestionsMethod { get; set; }
        public object ThirdPartyTextComponentToCheck { get; set; }
        public bool AllowAnyCase { get; set; }
        public bool AllowMixedCase { get; set; }
        public bool AlwaysShowDialog { get; set; }
        public bool AutoCorrectEnabled { get; set; }
        public bool CheckCompoundWords { get; set; }
        public bool CheckFromStartOfTextOnMultiples { get; set; }
        public bool FindCapitalizedSuggestions { get; set; }
        public bool IgnoreXML { get; set; }
        public bool LookIntoHyphenatedText { get; set; }
        public bool Modal { get; set; }
        public bool ModalAutoDispose { get; set; }
        public bool NumberSuggestionList { get; set; }
        public bool OptionsEnabled { get; set; }
        public bool QueryTextBoxMultiline { get; set; }
        public bool SeparateHyphenWords { get; set; }
        public bool ShowContextSentence { get; set; }
        public bool ShowOptionForCheckAsYouType { get; set; }
        public bool ShowOptionsButton { get; set; }
        public bool ShowSuggestionsContextMenu { get; set; }
        public bool ShowUndoButton { get; set; }
        public bool SuggestSplitWords { get; set; }
        public bool TopLevel { get; set; }
        public bool V2Parser { get; set; }
        public bool WarnDuplicates { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Registers a text control for Check and for the suggestions while typing.
        /// </summary>
        public void AddTextComponent(TextBoxBase textComponent)
        {
            this.textComponents.Add(textComponent);
        }

        public void RemoveAllTextComponents()
        {
            this.textComponents.Clear();
        }

        /// <summary>
        /// Forgets the words the user chose to ignore.
        /// </summary>
        public void ResetIgnoredWords()
        {
            this.ignoredWords.Clear();
        }

        /// <summary>
        /// Checks every registered control from the start; Cancel in the dialog ends the check.
        /// </summary>
        public void Check()
        {
            List<TextBoxBase> boxes = new List<TextBoxBase>(this.textComponents);
            if (this.TextBoxBaseToCheck != null && !boxes.Contains(this.TextBoxBaseToCheck))
            {
                boxes.Add(this.TextBoxBaseToCheck);
            }
            foreach (TextBoxBase box in boxes)
            {
                if (!CheckTextComponent(box))
                {
                    return;
                }
            }
            if (this.ShowFinishedBoxAtEnd)
            {
                MessageBox.Show(this.Texts.CheckCompletePopUpText, this.Texts.CheckCompletePopUpTitle);
            }
        }

        /// <summary>
        /// The context menu items for the misspelled word at the caret of the focused registered
        /// control: its suggestions, ignore and add. Null when there is no such word.
        /// </summary>
        public ToolStripItem[] GetSuggestionsToolStripItems()
        {
            TextBoxBase box = this.textComponents.FirstOrDefault(c => c.ContainsFocus);
            if (!this.CheckAsYouType || box == null)
            {
                return null;
            }
            string text = box.Text;
            int caret = Math.Min(box.SelectionStart, text.Length);
            int start = caret;
            while (start > 0 && (char.IsLetterOrDigit(text[start - 1]) || text[start - 1] == '\'' || text[start - 1] == '’'))
            {
                start--;
            }
            Match word = NextMisspelledWord(text, start);
            if (word == null || word.Index > caret)
            {
                return null;
            }

            List<ToolStripItem> items = new List<ToolStripItem>();
            foreach (string suggestion in Suggestions(word.Value))
            {
                items.Add(new ToolStripMenuItem(suggestion, null, (sender, e) =>
                {
                    box.Select(word.Index, word.Length);
                    box.SelectedText = suggestion;
                }));
            }
            if (items.Count == 0)
            {
                items.Add(new ToolStripMenuItem(this.Texts.NoSuggestionsText) { Enabled = false });
            }
            items.Add(new ToolStripMenuItem(this.Texts.IgnoreAllButtonText, null, (sender, e) => this.ignoredWords.Add(Normalize(word.Value))));
            items.Add(new ToolStripMenuItem(this.Texts.AddButtonText, null, (sender, e) => AddWord(word.Value)));
            return items.ToArray();
        }

        /// <summary>
        /// Asks about each misspelled word of one control; false when the user cancelled.
        /// </summary>
        private bool CheckTextComponent(TextBoxBase box)
        {
            if ((box.ReadOnly && !this.CheckReadOnlyTextBoxes) || (!box.Enabled && !this.CheckDisabledTextBoxes))
            {
                return true;
            }
            int position = 0;
            Match word;
            while ((word = NextMisspelledWord(box.Text, position)) != null)
            {
                box.Select(word.Index, word.Length);
                box.ScrollToCaret();
                using (SpellDialogForm form = CreateForm(word.Value))
                {
                    switch (form.ShowDialog(this.ModalOwner ?? box.FindForm()))
                    {
                        case DialogResult.OK:
                            string changeTo = form.ChangeTo;
                            box.SelectedText = changeTo;
                            position = word.Index + changeTo.Length;
                            break;
                        case DialogResult.Ignore:
                            this.ignoredWords.Add(Normalize(word.Value));
                            position = word.Index + word.Length;
                            break;
                        case DialogResult.Yes:
                            AddWord(word.Value);
                            position = word.Index + word.Length;
                            break;
                        default:
                            return false;
                    }
                }
            }
            return true;
        }

        private SpellDialogForm CreateForm(string word)
        {
            SpellDialogForm form = new SpellDialogForm(word, Suggestions(word), this.Texts);
            if (this.Icon != null)
            {
                form.Icon = this.Icon;
            }
            if (!this.BackColor.IsEmpty)
            {
                form.BackColor = this.BackColor;
            }
            if (!this.ForeColor.IsEmpty)
            {
                form.ForeColor = this.ForeColor;
            }
            form.ControlBox = this.ControlBox;
            form.FormBorderStyle = this.FormBorderStyle;
            form.Location = this.Location;
            form.MinimizeBox = this.MinimizeBox;
            form.ShowInTaskbar = this.ShowInTaskbar;
            form.SizeGripStyle = this.SizeGripStyle;
            form.StartPosition = this.StartPosition;
            form.TopMost = this.TopMost;
            return form;
        }

        /// <summary>
        /// The first word from start on that is not in the word list and not ignored, or null.
        /// </summary>
        private Match NextMisspelledWord(string text, int start)
        {
            MatchCollection addresses = this.IgnoreURLsAndEmailAddresses ? AddressPattern.Matches(text) : null;
            for (Match word = WordPattern.Match(text, start); word.Success; word = word.NextMatch())
            {
                if (word.Value.All(char.IsDigit)
                    || (this.IgnoreWordsWithDigits && word.Value.Any(char.IsDigit))
                    || (addresses != null && addresses.Cast<Match>().Any(a => a.Index <= word.Index && word.Index < a.Index + a.Length))
                    || IsCorrect(word.Value))
                {
                    continue;
                }
                return word;
            }
            return null;
        }

        /// <summary>
        /// A word is correct as listed; a capitalized or upper-case word also in its listed case.
        /// </summary>
        private bool IsCorrect(string word)
        {
            LoadWords();
            string w = Normalize(word);
            if (this.words.Contains(w) || this.userWords.Contains(w) || this.ignoredWords.Contains(w))
            {
                return true;
            }
            string lower = w.ToLowerInvariant();
            bool upper = w == w.ToUpperInvariant();
            bool capitalized = char.IsUpper(w[0]) && w.Substring(1) == lower.Substring(1);
            if (upper && this.IgnoreCapitalizedWords)
            {
                return true;
            }
            if (upper || capitalized)
            {
                string title = char.ToUpperInvariant(lower[0]) + lower.Substring(1);
                return this.words.Contains(lower) || this.words.Contains(title) || this.userWords.Contains(lower) || this.userWords.Contains(title);
            }
            return false;
        }

        /// <summary>
        /// The listed words nearest to the word by edit distance, in the word's case.
        /// </summary>
        private List<string> Suggestions(string word)
        {
            LoadWords();
            string w = Normalize(word);
            string lower = w.ToLowerInvariant();
            bool upper = w == w.ToUpperInvariant();
            bool capitalized = char.IsUpper(w[0]);
            IEnumerable<string> candidates = this.IncludeUserDictionaryInSuggestions ? this.words.Concat(this.userWords) : this.words;
            List<KeyValuePair<int, string>> found = new List<KeyValuePair<int, string>>();
            foreach (string candidate in candidates)
            {
                if (Math.Abs(candidate.Length - lower.Length) <= MaxEditDistance)
                {
                    int distance = EditDistance(lower, candidate.ToLowerInvariant());
                    if (distance <= MaxEditDistance)
                    {
                        found.Add(new KeyValuePair<int, string>(distance, candidate));
                    }
                }
            }
            // Nearest first; among equals, words of the same letters (a swap), in the word's case,
            // and with its first letter.
            string letters = new string(lower.OrderBy(c => c).ToArray());
            return found.OrderBy(f => f.Key)
                .ThenBy(f => new string(f.Value.ToLowerInvariant().OrderBy(c => c).ToArray()) != letters)
                .ThenBy(f => !upper && !capitalized && f.Value != f.Value.ToLowerInvariant())
                .ThenBy(f => char.ToLowerInvariant(f.Value[0]) != lower[0])
                .ThenBy(f => f.Value, StringComparer.Ordinal)
                .Select(f => upper ? f.Value.ToUpperInvariant() : capitalized ? char.ToUpperInvariant(f.Value[0]) + f.Value.Substring(1) : f.Value)
                .Distinct()
                .Take(MaxSuggestions)
                .ToList();
        }

        /// <summary>
        /// The fewest insertions, deletions, substitutions and swaps of neighbours from a to b.
        /// </summary>
        private static int EditDistance(string a, string b)
        {
            int[,] d = new int[a.Length + 1, b.Length + 1];
            for (int i = 0; i <= a.Length; i++)
            {
                d[i, 0] = i;
            }
            for (int j = 0; j <= b.Length; j++)
            {
                d[0, j] = j;
            }
            for (int i = 1; i <= a.Length; i++)
            {
                for (int j = 1; j <= b.Length; j++)
                {
                    d[i, j] = Math.Min(d[i - 1, j - 1] + (a[i - 1] == b[j - 1] ? 0 : 1), Math.Min(d[i - 1, j], d[i, j - 1]) + 1);
                    if (i > 1 && j > 1 && a[i - 1] == b[j - 2] && a[i - 2] == b[j - 1])
                    {
                        d[i, j] = Math.Min(d[i, j], d[i - 2, j - 2] + 1);
                    }
                }
            }
            return d[a.Length, b.Length];
        }

        private void AddWord(string word)
        {
            LoadWords();
            string w = Normalize(word);
            if (this.userWords.Add(w) && this.UserDictionaryFile != null)
            {
                File.AppendAllText(this.UserDictionaryFile, w + Environment.NewLine);
            }
        }

        /// <summary>
        /// Reads the word list and the user's words on first use.
        /// </summary>
        private void LoadWords()
        {
            if (this.words != null)
            {
                return;
            }
            this.words = new HashSet<string>(File.ReadLines(this.DictFilePath ?? DefaultWordListPath), StringComparer.Ordinal);
            this.userWords = this.UserDictionaryFile != null && File.Exists(this.UserDictionaryFile)
                ? new HashSet<string>(File.ReadLines(this.UserDictionaryFile), StringComparer.Ordinal)
                : new HashSet<string>(StringComparer.Ordinal);
        }

        private static string Normalize(string word)
        {
            return word.Replace('’', '\'');
        }

        #endregion
    }
}
