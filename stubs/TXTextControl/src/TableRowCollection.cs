// Stand-in for TX Text Control's TXTextControl.TableRowCollection (own code, written from the program's calls).
using System.Text;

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
            get { return table.Cells.GetItem() != null; }
        }

        public int Count
        {
            get { return table.RowTexts().Count; }
        }

        /// <summary>
        /// Puts count empty rows with the cells of the row at the caret before or after it.
        /// </summary>
        public void Add(TableAddPosition position, int count)
        {
            TableCell cell = table.Cells.GetItem();
            if (cell == null)
            {
                return;
            }
            int columns = table.RowTexts()[cell.Row - 1].Split('\t').Length;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < count; i++)
            {
                sb.Append(new string('\t', columns - 1)).Append('\n');
            }
            int at = table.RowStart(position == TableAddPosition.Before ? cell.Row : cell.Row + 1);
            table.Replace(at, 0, sb.ToString());
        }

        /// <summary>
        /// Removes the row at the caret; the last row takes the table with it.
        /// </summary>
        public void Remove()
        {
            TableCell cell = table.Cells.GetItem();
            if (cell == null)
            {
                return;
            }
            if (Count == 1)
            {
                table.Owner.Tables.Remove();
                return;
            }
            int start = table.RowStart(cell.Row);
            table.Replace(start, table.RowStart(cell.Row + 1) - start, string.Empty);
        }

        /// <summary>
        /// The row at the caret.
        /// </summary>
        public TableRow GetItem()
        {
            TableCell cell = table.Cells.GetItem();
            return cell == null ? null : new TableRow(table, cell.Row);
        }
    }
}
