// Stand-in for TX Text Control's TXTextControl.ImageCollection (own code, written from the program's calls): the
// images of a TextControl.
using System;
using System.Collections;
using System.Collections.Generic;

namespace TXTextControl
{
    public class ImageCollection : IEnumerable
    {
        #region Fields

        private TextControl owner;
        internal List<Image> items = new List<Image>();
        private int lastId;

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

        /// <summary>
        /// Puts the image in as one character at the 1-based text position (-1: the caret). False when its file
        /// or picture can't be read as an image.
        /// </summary>
        public bool Add(Image image, HorizontalAlignment alignment, int textPosition, ImageInsertionMode insertionMode)
        {
            try
            {
                if (image.Picture == null)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            int start = textPosition < 0 ? owner.SelectionStart : Math.Min(textPosition - 1, owner.TextLength);
            owner.Edit(start, 0, () =>
            {
                owner.Select(start, 0);
                owner.SelectedText = Image.Character.ToString();
            });
            image.TextPosition = start + 1;
            image.InsertionMode = insertionMode;
            Adopt(image);
            owner.Select(start + 1, 0);
            owner.OnImageCreated(image);
            return true;
        }

        /// <summary>
        /// Takes an image that already has its character in the text.
        /// </summary>
        internal void Adopt(Image image)
        {
            if (image.ID <= 0 || items.Exists(i => i.ID == image.ID))
            {
                image.ID = lastId + 1;
            }
            lastId = Math.Max(lastId, image.ID);
            items.Add(image);
        }

        /// <summary>
        /// The image at the 0-based text position, or null.
        /// </summary>
        internal Image At(int position)
        {
            foreach (Image i in items)
            {
                if (i.TextPosition - 1 == position)
                {
                    return i;
                }
            }
            return null;
        }

        /// <summary>
        /// The image at the caret, or null.
        /// </summary>
        public Image GetItem()
        {
            return At(owner.SelectionStart) ?? At(owner.SelectionStart - 1);
        }

        /// <summary>
        /// Removes every image with its character.
        /// </summary>
        public void Clear()
        {
            foreach (Image i in items.ToArray())
            {
                int start = i.TextPosition - 1;
                owner.Edit(start, 1, () =>
                {
                    owner.Select(start, 1);
                    owner.SelectedText = string.Empty;
                });
            }
            items.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        #endregion
    }
}
