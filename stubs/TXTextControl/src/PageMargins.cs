// Stand-in for TX Text Control's TXTextControl.PageMargins (own code, written from the program's calls): the page
// margins of a TextControl in its PageUnit.
namespace TXTextControl
{
    public class PageMargins
    {
        #region Fields

        private TextControl owner;
        private float left = 1f;
        private float right = 1f;
        private float top = 1f;
        private float bottom = 1f;

        #endregion

        #region Constructor

        internal PageMargins(TextControl owner)
        {
            this.owner = owner;
        }

        #endregion

        #region Properties

        public float Left
        {
            get { return Units.FromInch(left, owner.PageUnit); }
            set { left = Units.ToInch(value, owner.PageUnit); }
        }

        public float Right
        {
            get { return Units.FromInch(right, owner.PageUnit); }
            set { right = Units.ToInch(value, owner.PageUnit); }
        }

        public float Top
        {
            get { return Units.FromInch(top, owner.PageUnit); }
            set { top = Units.ToInch(value, owner.PageUnit); }
        }

        public float Bottom
        {
            get { return Units.FromInch(bottom, owner.PageUnit); }
            set { bottom = Units.ToInch(value, owner.PageUnit); }
        }

        #endregion
    }
}
