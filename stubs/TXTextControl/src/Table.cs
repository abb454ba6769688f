// Stand-in for TX Text Control's TXTextControl.Table (own code, written from the program's calls): a table in a
// TextControl, made of rows of cells.
namespace TXTextControl
{
    public class Table
    {
        #region Fields

        private TextControl owner;
        private int id;
        private TableCellCollection cells;
        private TableRowCollection rows;
        private TableColumnCollection columns;

        #endregion

        #region Constructor

        internal Table(TextControl owner, int id)
        {
            this.owner = owner;
            this.id = id;
            cells = new TableCellCollection(this);
            rows = new TableRowCollection(this);
            columns = new TableColumnCollection(this);
        }

        #endregion

        #region Properties

        internal TextControl Owner
        {
            get { return owner; }
        }

        public int ID
        {
            get { return id; }
        }

        public TableCellCollection Cells
        {
            get { return cells; }
        }

        public TableRowCollection Rows
        {
            get { return rows; }
        }

        public TableColumnCollection Columns
        {
            get { return columns; }
        }

        public bool CanMergeCells
        {
            get { return false; }
        }

        public bool CanSplitCells
        {
            get { return false; }
        }

        #endregion

        #region Methods

        public void MergeCells()
        {
        }

        public void SplitCells()
        {
        }

        public void Split(TableAddPosition position)
        {
        }

        public void Select()
        {
        }

        #endregion
    }
}
