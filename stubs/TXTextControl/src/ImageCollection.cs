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
            // -1 places the image at the caret.
            image.TextPosition = textPosition < 0 ? owner.SelectionStart + 1 : textPosition;
            items.Add(image);
            return true;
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
