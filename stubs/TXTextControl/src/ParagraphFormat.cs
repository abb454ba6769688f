// Stand-in for TX Text Control's TXTextControl.ParagraphFormat (own code, written from the program's calls): the
// paragraph formatting of a selection or of one paragraph; indents are in twips.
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
            get { return 0; }
            set { }
        }

        public int TopDistance
        {
            get { return 0; }
            set { }
        }

        public HorizontalAlignment Alignment
        {
            get { return HorizontalAlignment.Left; }
            set { }
        }

        #endregion
    }
}
