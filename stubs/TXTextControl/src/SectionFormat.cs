// Stand-in for TX Text Control's TXTextControl.SectionFormat (own code, written from the program's calls): the
// page orientation and margins of the document's section.
namespace TXTextControl
{
    public class SectionFormat
    {
        #region Fields

        private TextControl owner;

        #endregion

        #region Constructor

        internal SectionFormat(TextControl owner)
        {
            this.owner = owner;
        }

        #endregion

        #region Properties

        public bool Landscape
        {
            get { return owner.PageSize.Width > owner.PageSize.Height; }
            set
            {
                if (value != Landscape)
                {
                    float w = owner.PageSize.Width;
                    owner.PageSize.Width = owner.PageSize.Height;
                    owner.PageSize.Height = w;
                }
            }
        }

        public PageMargins PageMargins
        {
            get { return owner.PageMargins; }
        }

        #endregion
    }
}
