// Stand-in for TX Text Control's TXTextControl.TableCell (own code, written from the program's calls): one cell
// of a table; Start counts from 1.
namespace TXTextControl
{
    public class TableCell
    {
        #region Fields

        private Table table;
        private int row;
        private int column;
        private TableCellFormat cellFormat = new TableCellFormat();
        internal int start;
        internal int length;

        #endregion

        #region Constructor

        internal TableCell(Table table, int row, int column)
        {
            this.table = table;
            this.row = row;
            this.column = column;
        }

        #endregion

        #region Properties

        public string Name { get; set; } = string.Empty;

        public int Row
        {
            get { return row; }
        }

        public int Column
        {
            get { return column; }
        }

        public int Start
        {
            get { return start + 1; }
        }

        public int Length
        {
            get { return length; }
        }

        public TableCellFormat CellFormat
        {
            get { return cellFormat; }
            set { cellFormat = value; }
        }

        #endregion

        #region Methods

        public void Select()
        {
            table.Owner.Select(start, length);
        }

        #endregion
    }
}
