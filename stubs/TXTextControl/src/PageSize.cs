// Stand-in for TX Text Control's TXTextControl.PageSize (own code, written from the program's calls): the page
// size of a TextControl in its PageUnit.
namespace TXTextControl
{
    public class PageSize
    {
        #region Fields

        private TextControl owner;
        private float widthInch = 8.5f;
        private float heightInch = 11f;

        #endregion

        #region Constructor

        internal PageSize(TextControl owner)
        {
            this.owner = owner;
        }

        #endregion

        #region Properties

        public float Width
        {
            get { return Units.FromInch(widthInch, owner.PageUnit); }
            set { widthInch = Units.ToInch(value, owner.PageUnit); }
        }

        public float Height
        {
            get { return Units.FromInch(heightInch, owner.PageUnit); }
            set { heightInch = Units.ToInch(value, owner.PageUnit); }
        }

        #endregion
    }
}
