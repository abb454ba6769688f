// Stand-in for TX Text Control's TXTextControl.ListFormat (own code, written from the program's calls): the list
// (bullets, numbering) of the selection (paragraph 0) or of one paragraph; indents are in twips.
namespace TXTextControl
{
    public class ListFormat
    {
        #region Fields

        private TextControl owner;
        private int paragraph;

        #endregion

        #region Constructor

        internal ListFormat(TextControl owner, int paragraph)
        {
            this.owner = owner;
            this.paragraph = paragraph;
        }

        #endregion

        #region Properties

        public ListType Type
        {
            get
            {
                int start = owner.SelectionStart;
                int length = owner.SelectionLength;
                if (paragraph > 0)
                {
                    owner.Select(owner.Paragraphs[paragraph].Start - 1, 0);
                }
                ListType type = owner.SelectionBullet ? ListType.Bulleted : owner.InputFormat.StructuredList == true ? ListType.Numbered : ListType.NotList;
                owner.Select(start, length);
                return type;
            }
            set
            {
                owner.SelectionBullet = value == ListType.Bulleted;
                owner.InputFormat.StructuredList = value == ListType.Numbered || value == ListType.Structured;
            }
        }

        public ListFormatCharacter FormatCharacter { get; set; }
        public int HangingIndent { get; set; }
        public int LeftIndent { get; set; }

        #endregion
    }
}
