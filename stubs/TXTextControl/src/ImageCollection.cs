// Stand-in for TX Text Control's TXTextControl.ImageCollection (own code, written from the program's calls): the
// images of a TextControl.
using System.Collections;
using System.Collections.Generic;

namespace TXTextControl
{
    public class ImageCollection : IEnumerable
    {
        #region Fields

        private TextControl owner;
        private List<Image> items = new List<Image>();

        #endregion

        #region Constructor

        internal ImageCollection(TextControl owner)
        {
            this.owner = owner;
        }

        #endregion

        #region Properties

        public int Count
        {
            get { return items.Count; }
        }

        #endregion

        #region Methods

        public bool Add(Image image, HorizontalAlignment alignment, int textPosition, ImageInsertionMode insertionMode)
        {
            return false;
        }

        /// <summary>
        /// The image at the caret, or null.
        /// </summary>
        public Image GetItem()
        {
            foreach (Image i in items)
            {
                if (i.TextPosition - 1 == owner.SelectionStart)
                {
                    return i;
                }
            }
            return null;
        }

        public void Clear()
        {
            items.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        #endregion
    }
}
