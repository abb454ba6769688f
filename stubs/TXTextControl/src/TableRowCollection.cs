// Stand-in for TX Text Control's TXTextControl.TableRowCollection (own code, written from the program's calls).
namespace TXTextControl
{
    public class TableRowCollection
    {
        private Table table;

        internal TableRowCollection(Table table)
        {
            this.table = table;
        }

        public bool CanAdd
        {
            get { return true; }
        }

        public void Add(TableAddPosition position, int count)
        {
        }

        public void Remove()
        {
        }

        public TableRow GetItem()
        {
            return new TableRow(table, 1);
        }
    }
}
