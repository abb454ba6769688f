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

        public void Select()
        {
        }
    }
}
