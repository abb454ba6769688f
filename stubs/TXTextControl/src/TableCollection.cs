// Stand-in for TX Text Control's TXTextControl.TableCollection (own code, written from the program's calls): the
// tables of a TextControl; finds the one at the caret or by ID.
using System.Collections.Generic;

namespace TXTextControl
{
    public class TableCollection
    {
        #region Fields

        private TextControl owner;
        private List<Table> items = new List<Table>();
        private bool gridLines = true;

        #endregion

        #region Constructor

        internal TableCollection(TextControl owner)
        {
            this.owner = owner;
        }

        #endregion

        #region Properties

        public bool GridLines
        {
            get { return gridLines; }
            set { gridLines = value; }
        }

        #endregion

        #region Methods

        public bool Add()
        {
            return Add(2, 2, 10);
        }

        public bool Add(int rows, int columns, int id)
        {
            return false;
        }

        public Table GetItem()
        {
            return null;
        }

        public Table GetItem(int id)
        {
            return null;
        }

        public void Remove()
        {
        }

        #endregion
    }
}
