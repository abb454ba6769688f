// Stand-in for TX Text Control's TXTextControl.TextFieldCollectionBase (own code, written from the program's
// calls): the text fields of a TextControl in text order, enumerable.
using System.Collections;
using System.Collections.Generic;

namespace TXTextControl
{
    public class TextFieldCollectionBase : IEnumerable
    {
        #region Fields

        internal List<TextField> items = new List<TextField>();

        #endregion

        #region Properties

        public int Count
        {
            get { return items.Count; }
        }

        #endregion

        #region Methods

        public TextFieldEnumerator GetEnumerator()
        {
            List<TextField> copy = new List<TextField>(items);
            copy.Sort((a, b) => a.start.CompareTo(b.start));
            return new TextFieldEnumerator(copy);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region TextFieldEnumerator

        public class TextFieldEnumerator : IEnumerator
        {
            private List<TextField> items;
            private int index = -1;

            internal TextFieldEnumerator(List<TextField> items)
            {
                this.items = items;
            }

            public object Current
            {
                get { return items[index]; }
            }

            public bool MoveNext()
            {
                index++;
                return index < items.Count;
            }

            public void Reset()
            {
                index = -1;
            }
        }

        #endregion
    }
}
