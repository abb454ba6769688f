// Stand-in for TX Text Control's TXTextControl.ParagraphFormat (own code, written from the program's calls): the
// paragraph formatting of the selection (paragraph 0) or of one paragraph; indents are in twips.
using System;
using System.Windows.Forms;

namespace TXTextControl
{
    public class ParagraphFormat
    {
        #region Fields

        private TextControl owner;
        private int paragraph;

        #endregion

        #region Constructor

        internal ParagraphFormat(TextControl owner, int paragraph)
        {
            this.owner = owner;
            this.paragraph = paragraph;
        }

        #endregion

        #region Properties

        public int LeftIndent
        {
            get { return Read(() => owner.SelectionIndent * 15); }
            set { Write(() => owner.SelectionIndent = value / 15); }
        }

        /// <summary>
        /// Space above the paragraph in twips.
        /// </summary>
        public int TopDistance { get; set; }

        public HorizontalAlignment Alignment
        {
            get
            {
                return Read(() => owner.SelectionAlignment == System.Windows.Forms.HorizontalAlignment.Center ? HorizontalAlignment.Center
                    : owner.SelectionAlignment == System.Windows.Forms.HorizontalAlignment.Right ? HorizontalAlignment.Right : HorizontalAlignment.Left);
            }
            set
            {
                Write(() => owner.SelectionAlignment = value == HorizontalAlignment.Center ? System.Windows.Forms.HorizontalAlignment.Center
                    : value == HorizontalAlignment.Right ? System.Windows.Forms.HorizontalAlignment.Right : System.Windows.Forms.HorizontalAlignment.Left);
            }
        }

        #endregion

        #region Methods

        private T Read<T>(Func<T> read)
        {
            T result = default(T);
            Write(() => result = read());
            return result;
        }

        /// <summary>
        /// Runs the action on the selection, or with the caret in this format's paragraph.
        /// </summary>
        private void Write(Action action)
        {
            if (paragraph == 0)
            {
                action();
                return;
            }
            int start = owner.SelectionStart;
            int length = owner.SelectionLength;
            owner.Select(owner.Paragraphs[paragraph].Start - 1, 0);
            action();
            owner.Select(start, length);
        }

        #endregion
    }
}
