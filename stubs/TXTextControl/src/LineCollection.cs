// Stand-in for TX Text Control's TXTextControl.LineCollection (own code, written from the program's calls): the
// lines of a TextControl, indexed from 1, found by text position.
using System.Collections.Generic;

namespace TXTextControl
{
    public class LineCollection
    {
        #region Fields

        private TextControl owner;

        #endregion

        #region Constructor

        internal LineCollection(TextControl owner)
        {
            this.owner = owner;
        }

        #endregion

        #region Properties

        public int Count
        {
            get { return GetAll().Count; }
        }

        public Line this[int number]
        {
            get { return GetAll()[number - 1]; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The line that holds the 0-based text position; a line's length counts its line break.
        /// </summary>
        public Line GetItem(int textPosition)
        {
            List<Line> all = GetAll();
            foreach (Line l in all)
            {
                if (textPosition < l.Start - 1 + l.Length)
                {
                    return l;
                }
            }
            return all[all.Count - 1];
        }

        private List<Line> GetAll()
        {
            List<Line> result = new List<Line>();
            string text = owner.Text;
            int start = 0;
            int number = 1;
            for (int i = 0; i <= text.Length; i++)
            {
                if (i == text.Length || text[i] == '\n')
                {
                    int end = i < text.Length ? i + 1 : i;
                    result.Add(new Line(owner, number++, start, end - start));
                    start = i + 1;
                }
            }
            return result;
        }

        #endregion
    }
}
