// Stand-in for TX Text Control's TXTextControl.TableRow (own code, written from the program's calls).
namespace TXTextControl
{
    public class TableRow
    {
        private Table table;
        private int row;

        internal TableRow(Table table, int row)
        {
            this.table = table;
            this.row = row;
        }

        public int Row
        {
            get { return row; }
        }

        public void Select()
        {
            int start = table.RowStart(row);
            table.Owner.Select(start, table.RowStart(row + 1) - start - 1);
        }
    }
}
