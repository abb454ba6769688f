// Stand-in for TX Text Control's TXTextControl.Selection (own code, written from the program's calls): the
// selected range of a TextControl with its text, character formats, paragraph formats and load/save.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TXTextControl.DocumentServer;

namespace TXTextControl
{
    public class Selection
    {
        #region Fields

        private TextControl owner;
        private ParagraphFormat paragraphFormat;
        private ListFormat listFormat;
        private SectionFormat sectionFormat;

        #endregion

        #region Constructor

        internal Selection(TextControl owner)
        {
            this.owner = owner;
            paragraphFormat = new ParagraphFormat(owner, 0);
            listFormat = new ListFormat(owner, 0);
            sectionFormat = new SectionFormat(owner);
        }

        #endregion

        #region Properties

        /// <summary>
        /// 0-based position of the selection; setting it moves the selection there with its length.
        /// </summary>
        public int Start
        {
            get { return owner.SelectionStart; }
            set
            {
                // The selection keeps its length from the new start. Mono's Select leaves the selection empty when
                // the length is the one it had, so the selection is collapsed first.
                int start = Math.Max(0, Math.Min(value, owner.TextLength));
                int length = Math.Min(owner.SelectionLength, owner.TextLength - start);
                owner.Select(start, 0);
                owner.Select(start, length);
            }
        }

        public int Length
        {
            get { return Math.Min(owner.SelectionLength, owner.TextLength - owner.SelectionStart); }
            set
            {
                // Collapsed first, as in Start: Mono's Select leaves the selection empty when the length is the one it had.
                int start = owner.SelectionStart;
                owner.Select(start, 0);
                owner.Select(start, Math.Max(0, Math.Min(value, owner.TextLength - start)));
            }
        }

        /// <summary>
        /// The selected text with its paragraph breaks as "\r\n"; setting it replaces the selection and puts the
        /// caret after the new text.
        /// </summary>
        public string Text
        {
            get { return owner.Text.Substring(Start, Length).Replace("\n", "\r\n"); }
            set
            {
                string text = TextControl.Normalize(value);
                owner.Edit(Start, Length, () => owner.SelectedText = text);
            }
        }

        public bool Bold
        {
            get { return HasStyle(FontStyle.Bold); }
            set { SetStyle(FontStyle.Bold, value); }
        }

        public bool Italic
        {
            get { return HasStyle(FontStyle.Italic); }
            set { SetStyle(FontStyle.Italic, value); }
        }

        public FontUnderlineStyle Underline
        {
            get { return HasStyle(FontStyle.Underline) ? FontUnderlineStyle.Single : FontUnderlineStyle.None; }
            set { SetStyle(FontStyle.Underline, value != FontUnderlineStyle.None); }
        }

        public bool Strikeout
        {
            get { return HasStyle(FontStyle.Strikeout); }
            set { SetStyle(FontStyle.Strikeout, value); }
        }

        /// <summary>
        /// Raise (positive) or lowering (negative) of the text from the baseline, in pixels.
        /// </summary>
        public int Baseline
        {
            get { return owner.SelectionCharOffset; }
            set { owner.SelectionCharOffset = value; }
        }

        public string FontName
        {
            get { return CurrentFont.Name; }
            set { SetFont(f => new Font(value, f.Size, f.Style)); }
        }

        /// <summary>
        /// The font size in twips.
        /// </summary>
        public int FontSize
        {
            get { return (int)Math.Round(CurrentFont.SizeInPoints * 20); }
            set { SetFont(f => new Font(f.Name, value / 20f, f.Style)); }
        }

        public Color ForeColor
        {
            get { return owner.SelectionColor; }
            set
            {
                owner.SelectionColor = value;
                // As for the font: a colour set at the caret changes no text and makes no undo step.
                if (Length > 0)
                {
                    owner.AfterFormat();
                }
            }
        }

        public Color TextBackColor
        {
            get { return owner.SelectionBackColor; }
            set { owner.SelectionBackColor = value; }
        }

        /// <summary>
        /// The character style at the selection (such as "A" for links), else the style of its paragraph.
        /// Setting it gives the selected paragraphs that paragraph style.
        /// </summary>
        public string FormattingStyle
        {
            get { return owner.GetCharacterStyle(Start) ?? owner.GetParagraphStyle(Start); }
            set { owner.SetParagraphStyle(Start, Length, value); }
        }

        public ParagraphFormat ParagraphFormat
        {
            get { return paragraphFormat; }
            set
            {
                paragraphFormat.LeftIndent = value.LeftIndent;
                paragraphFormat.Alignment = value.Alignment;
            }
        }

        public ListFormat ListFormat
        {
            get { return listFormat; }
            set { listFormat.Type = value.Type; }
        }

        public SectionFormat SectionFormat
        {
            get { return sectionFormat; }
            set { sectionFormat.Landscape = value.Landscape; }
        }

        private Font CurrentFont
        {
            get
            {
                if (owner.CaretFont != null)
                {
                    return owner.CaretFont;
                }
                // Mono's SelectionFont fails on a selection just behind loaded table rows, and is stale after typing
                // or a change made on a selection made with the mouse: the font is read from the first selected
                // character, at the caret from the one before it.
                try
                {
                    int start = owner.SelectionStart;
                    return (owner.SelectionLength > 0 ? owner.FontAt(start) : start > 0 ? owner.FontAt(start - 1) : owner.SelectionFont) ?? owner.Font;
                }
                catch (NullReferenceException)
                {
                    return owner.Font;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Replaces the selection with the loaded text; RTF brings its fields and styles, HTML its links.
        /// </summary>
        public void Load(string text, StringStreamType type)
        {
            int start = owner.SelectionStart;
            int length = Length;
            // The escaped space "\ " alone (Mono's reader drops it) puts back the selection's first character, the
            // one the program widens a link's selection over to the left (a heading's last one among them): the rest
            // of the selection goes, and the caret stays before that character, untold (a heading would take it and be
            // selected whole), and the program then steps over it.
            bool keepsFirst = type == StringStreamType.RichTextFormat && length > 0 && text.TrimEnd().EndsWith(@"\ }") && !TextControl.HasText(text);
            if (owner.IsProtected(keepsFirst ? start + 1 : start, keepsFirst ? length - 1 : length))
            {
                return;
            }
            if (keepsFirst)
            {
                owner.Select(start + 1, length - 1);
                owner.Edit(start + 1, length - 1, () =>
                {
                    owner.SelectedText = string.Empty;
                    owner.Select(start, 0);
                });
                return;
            }
            if (type == StringStreamType.PlainText)
            {
                Text = text;
                return;
            }
            List<TextField> fields = new List<TextField>();
            List<StyleRun> runs = new List<StyleRun>();
            List<Image> pictures = new List<Image>();
            List<int[]> grids = new List<int[]>();
            int textLength;
            string rtf = RtfExtras.Read(type == StringStreamType.HTMLFormat ? HtmlConverter.ToRtf(text) : text, fields, runs, pictures, grids, out textLength);
            if (!rtf.TrimStart().StartsWith(@"{\rtf"))
            {
                Text = rtf;
                return;
            }
            int rest = owner.TextLength - length;
            // A table that the loaded text starts with starts its own paragraph, as Tables.Add starts it.
            string before = grids.Exists(t => t[0] == 0) ? owner.Tables.Before(start) : string.Empty;
            owner.Edit(start, length, () =>
            {
                owner.SelectedText = before;
                owner.InsertRtf(start + before.Length, rtf, textLength);
            });
            owner.AddExtras(fields, runs, pictures, grids, start + before.Length);
            if (textLength < 0)
            {
                owner.AddParagraphStyles(RtfExtras.ParagraphStyles(rtf), start, owner.TextLength - rest);
            }
            owner.TakeSnapshot();
            owner.Select(start + owner.TextLength - rest, 0);
        }

        public void Load(byte[] data, BinaryStreamType type)
        {
            Load(System.Text.Encoding.UTF8.GetString(data), StringStreamType.RichTextFormat);
        }

        public void Save(out string text, StringStreamType type)
        {
            owner.Sync();
            text = owner.SaveRange(Start, Length, type);
        }

        public void GrowFont()
        {
            SetFont(f => new Font(f.Name, f.Size + 1, f.Style));
        }

        public void ShrinkFont()
        {
            SetFont(f => new Font(f.Name, Math.Max(1, f.Size - 1), f.Style));
        }

        private bool HasStyle(FontStyle style)
        {
            return (CurrentFont.Style & style) != 0;
        }

        private void SetStyle(FontStyle style, bool on)
        {
            SetFont(f => new Font(f, on ? f.Style | style : f.Style & ~style));
        }

        /// <summary>
        /// Changes the font run by run, so each run keeps what the change leaves alone; at the caret, the font there.
        /// </summary>
        private void SetFont(Func<Font, Font> change)
        {
            if (Length > 0)
            {
                owner.ChangeFont(Start, Length, change);
                owner.AfterFormat();
            }
            else
            {
                owner.CaretFont = change(CurrentFont);
            }
            owner.InputFormat.Refresh();
        }

        #endregion
    }
}
