// Stand-in for TX Text Control's TXTextControl.TableCellCollection (own code, written from the program's calls):
// the cells of a table, row by row.
using System.Collections;

namespace TXTextControl
{
    public class TableCellCollection : IEnumerable
    {
        #region Fields

        private Table table;

        #endregion

        #region Constructor

        internal TableCellCollection(Table table)
        {
            this.table = table;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The cell at the caret.
        /// </summary>
        public TableCell GetItem()
        {
            return table.CellAt(table.Owner.SelectionStart);
        }

        /// <summary>
        /// Empties the cell at the caret.
        /// </summary>
        public void Remove()
        {
            TableCell cell = GetItem();
            if (cell != null && cell.Length > 0)
            {
                table.Replace(cell.Start - 1, cell.Length, string.Empty);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return table.AllCells().GetEnumerator();
        }

        #endregion
    }
}
