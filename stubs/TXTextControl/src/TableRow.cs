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

        public void Select()
        {
        }
    }
}
