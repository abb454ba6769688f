// Stand-in for TX Text Control's TXTextControl.TableColumn (own code, written from the program's calls).
namespace TXTextControl
{
    public class TableColumn
    {
        private Table table;
        private int column;

        internal TableColumn(Table table, int column)
        {
            this.table = table;
            this.column = column;
        }

        public int Column
        {
            get { return column; }
        }

        /// <summary>
        /// Selects the column's cells from the first row to the last (with what lies between them).
        /// </summary>
        public void Select()
        {
            TableCell first = null;
            TableCell last = null;
            foreach (TableCell cell in table.Cells)
            {
                if (cell.Column == column)
                {
                    first = first ?? cell;
                    last = cell;
                }
            }
            if (first != null)
            {
                table.Owner.Select(first.Start - 1, last.Start - 1 + last.Length - (first.Start - 1));
            }
        }
    }
}
