// Stand-in for TX Text Control's TXTextControl.ListFormat (own code, written from the program's calls): the list
// (bullets, numbering) of a selection or of one paragraph.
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
            get { return owner.SelectionBullet ? ListType.Bulleted : ListType.NotList; }
            set { owner.SelectionBullet = value != ListType.NotList; }
        }

        public ListFormatCharacter FormatCharacter { get; set; }
        public int HangingIndent { get; set; }
        public int LeftIndent { get; set; }

        #endregion
    }
}
