// Stand-in for TX Text Control's TXTextControl.Paragraph (own code, written from the program's calls): one
// paragraph of a TextControl; Number and Start count from 1.
using System.Collections.Generic;

namespace TXTextControl
{
    public class Paragraph
    {
        #region Fields

        private TextControl owner;
        private int number;
        private int start;
        private int length;
        private int edits;
        private readonly int read;
        private List<int[]> seen = new List<int[]>();

        #endregion

        #region Constructor

        internal Paragraph(TextControl owner, int number, int start, int length)
        {
            this.owner = owner;
            this.number = number;
            this.start = start;
            this.length = length;
            this.edits = owner.edits.Count;
            this.read = edits;
            seen.Add(new int[] { start, length });
        }

        #endregion

        #region Properties

        public int Number
        {
            get { return number; }
        }

        /// <summary>
        /// 1-based text position of the paragraph's first character.
        /// </summary>
        public int Start
        {
            get { Follow(); return start + 1; }
        }

        public int Length
        {
            get { Follow(); return length; }
        }

        /// <summary>
        /// The paragraph's text with its closing break ("\r\n"), which the last paragraph has not.
        /// </summary>
        public string Text
        {
            get { Follow(); return owner.Text.Substring(start, length) + (start + length < owner.TextLength ? "\r\n" : ""); }
        }

        public int StartLine
        {
            get { return owner.GetLineFromCharIndex(start) + 1; }
        }

        public int Lines
        {
            get { return owner.GetLineFromCharIndex(start + length) - owner.GetLineFromCharIndex(start) + 1; }
        }

        public string FormattingStyle
        {
            get { return owner.GetParagraphStyle(start); }
            set { owner.SetParagraphStyle(start, 0, value); }
        }

        public ParagraphFormat Format
        {
            get { return new ParagraphFormat(owner, number); }
        }

        public ListFormat ListFormat
        {
            get { return new ListFormat(owner, number); }
        }

        #endregion

        #region Methods

        public void Select()
        {
            Follow();
            owner.Select(start, length);
        }

        /// <summary>
        /// The paragraph's text without its break, as a list of paragraphs shows it.
        /// </summary>
        public override string ToString()
        {
            Follow();
            return owner.Text.Substring(start, length);
        }

        /// <summary>
        /// Follows the edits made since the paragraph was read: text put in or taken out before it moves it, text
        /// changed inside it changes its length, up to the first paragraph break put in (a list of topics read once
        /// still shows and selects them). Text put in at an empty paragraph's start is its own unless it ends in a
        /// paragraph break. An undo or redo that brings back a state the paragraph was in since it was read puts it
        /// where it was then.
        /// </summary>
        private void Follow()
        {
            for (; edits < owner.edits.Count; edits++)
            {
                int[] e = owner.edits[edits];
                if (e[4] >= read)
                {
                    start = seen[e[4] - read][0];
                    length = seen[e[4] - read][1];
                }
                else if (e[0] + e[1] <= start && (e[0] < start || length > 0 || e[3] == 1))
                {
                    start += e[2] - e[1];
                }
                else if (e[0] >= start && e[0] + e[1] <= start + length)
                {
                    // The paragraph ends at the first break put in.
                    length = e[5] >= 0 ? e[5] - start : length + e[2] - e[1];
                }
                seen.Add(new int[] { start, length });
            }
        }

        #endregion
    }
}
