// Stand-in for TX Text Control's TXTextControl.TableCellCollection (own code, written from the program's calls):
// the cells of a table, row by row.
using System.Collections;
using System.Collections.Generic;

namespace TXTextControl
{
    public class TableCellCollection : IEnumerable
    {
        #region Fields

        private Table table;
        internal List<TableCell> items = new List<TableCell>();

        #endregion

        #region Constructor

        internal TableCellCollection(Table table)
        {
            this.table = table;
        }

        #endregion

        #region Methods

        public TableCell GetItem()
        {
            return items.Count > 0 ? items[0] : null;
        }

        public void Remove()
        {
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        #endregion
    }
}
