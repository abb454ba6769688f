// Stand-in for TX Text Control's TXTextControl.TableCollection (own code, written from the program's calls): the
// tables of a TextControl; adds one at the caret and finds the one at the caret or by ID.
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace TXTextControl
{
    public class TableCollection : IEnumerable
    {
        #region Fields

        private TextControl owner;
        internal List<Table> items = new List<Table>();
        private bool gridLines = true;
        private int lastId = 10;

        #endregion

        #region Constructor

        internal TableCollection(TextControl owner)
        {
            this.owner = owner;
        }

        #endregion

        #region Properties

        public int Count
        {
            get { return items.Count; }
        }

        public bool GridLines
        {
            get { return gridLines; }
            set { gridLines = value; }
        }

        #endregion

        #region Methods

        public bool Add()
        {
            return Add(3, 3, ++lastId);
        }

        /// <summary>
        /// Puts an empty table at the caret, on paragraphs of its own. False inside another table.
        /// </summary>
        public bool Add(int rows, int columns, int id)
        {
            if (GetItem() != null || rows < 1 || columns < 1)
            {
                return false;
            }
            int at = owner.SelectionStart;
            string before = Before(at);
            StringBuilder sb = new StringBuilder(before);
            for (int r = 0; r < rows; r++)
            {
                sb.Append(new string('\t', columns - 1)).Append('\n');
            }
            string text = sb.ToString();
            owner.Edit(at, owner.SelectionLength, () => owner.SelectedText = text);
            Table table = Adopt(at + before.Length, text.Length - before.Length);
            table.ID = id;
            owner.Select(at + before.Length, 0);
            return true;
        }

        /// <summary>
        /// The paragraph break a table put in at the 0-based position needs before it: one after text.
        /// </summary>
        internal string Before(int at)
        {
            return at > 0 && owner.Text[at - 1] != '\n' ? "\n" : string.Empty;
        }

        /// <summary>
        /// The table at the caret, or null.
        /// </summary>
        public Table GetItem()
        {
            int pos = owner.SelectionStart;
            foreach (Table t in items)
            {
                if (t.start <= pos && pos < t.start + t.length)
                {
                    return t;
                }
            }
            return null;
        }

        public Table GetItem(int id)
        {
            foreach (Table t in items)
            {
                if (t.ID == id)
                {
                    return t;
                }
            }
            return null;
        }

        /// <summary>
        /// Removes the table at the caret with its text.
        /// </summary>
        public void Remove()
        {
            Table table = GetItem();
            if (table != null)
            {
                int start = table.start;
                int length = table.length;
                items.Remove(table);
                owner.Edit(start, length, () =>
                {
                    owner.Select(start, length);
                    owner.SelectedText = string.Empty;
                });
            }
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        /// <summary>
        /// Makes the range [start, start + length) of the text a table.
        /// </summary>
        internal Table Adopt(int start, int length)
        {
            Table table = new Table(owner, ++lastId);
            table.start = start;
            table.length = length;
            items.Add(table);
            return table;
        }

        #endregion
    }
}
