// Stand-in for TX Text Control's TXTextControl.ParagraphCollection (own code, written from the program's calls):
// the paragraphs of a TextControl, indexed from 1, found by text position, enumerable.
using System.Collections;
using System.Collections.Generic;

namespace TXTextControl
{
    public class ParagraphCollection : IEnumerable
    {
        #region Fields

        private TextControl owner;

        #endregion

        #region Constructor

        internal ParagraphCollection(TextControl owner)
        {
            this.owner = owner;
        }

        #endregion

        #region Properties

        public int Count
        {
            get { return GetAll().Count; }
        }

        /// <summary>
        /// The paragraph with the given 1-based number, or null.
        /// </summary>
        public Paragraph this[int number]
        {
            get
            {
                List<Paragraph> all = GetAll();
                if (number < 1 || number > all.Count)
                {
                    return null;
                }
                return all[number - 1];
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The paragraph that holds the 0-based text position.
        /// </summary>
        public Paragraph GetItem(int textPosition)
        {
            List<Paragraph> all = GetAll();
            foreach (Paragraph p in all)
            {
                if (textPosition <= p.Start - 1 + p.Length)
                {
                    return p;
                }
            }
            return all[all.Count - 1];
        }

        public ParagraphEnumerator GetEnumerator()
        {
            return new ParagraphEnumerator(GetAll());
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private List<Paragraph> GetAll()
        {
            List<Paragraph> result = new List<Paragraph>();
            string text = owner.Text;
            int start = 0;
            int number = 1;
            for (int i = 0; i <= text.Length; i++)
            {
                if (i == text.Length || text[i] == '\n')
                {
                    result.Add(new Paragraph(owner, number++, start, i - start));
                    start = i + 1;
                }
            }
            return result;
        }

        #endregion

        #region ParagraphEnumerator

        public class ParagraphEnumerator : IEnumerator
        {
            private List<Paragraph> items;
            private int index = -1;

            internal ParagraphEnumerator(List<Paragraph> items)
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
