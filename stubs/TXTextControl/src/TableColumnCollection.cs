// Stand-in for TX Text Control's TXTextControl.TableColumnCollection (own code, written from the program's calls).
namespace TXTextControl
{
    public class TableColumnCollection
    {
        private Table table;

        internal TableColumnCollection(Table table)
        {
            this.table = table;
        }

        public bool CanAdd
        {
            get { return true; }
        }

        public void Add(TableAddPosition position)
        {
        }

        public void Remove()
        {
        }

        public TableColumn GetItem()
        {
            return new TableColumn(table, 1);
        }
    }
}
