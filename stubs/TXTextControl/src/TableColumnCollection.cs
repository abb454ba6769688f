// Stand-in for TX Text Control's TXTextControl.TableColumnCollection (own code, written from the program's calls).
using System.Collections.Generic;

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
            get { return table.Cells.GetItem() != null; }
        }

        /// <summary>
        /// Puts an empty cell before or after the column at the caret in every row.
        /// </summary>
        public void Add(TableAddPosition position)
        {
            TableCell cell = table.Cells.GetItem();
            if (cell == null)
            {
                return;
            }
            foreach (TableCell c in Reversed(cell.Column))
            {
                table.Replace(position == TableAddPosition.Before ? c.Start - 1 : c.Start - 1 + c.Length, 0, "\t");
            }
        }

        /// <summary>
        /// Removes the column at the caret from every row; the last column takes the table with it.
        /// </summary>
        public void Remove()
        {
            TableCell cell = table.Cells.GetItem();
            if (cell == null)
            {
                return;
            }
            foreach (TableCell c in Reversed(cell.Column))
            {
                string row = table.RowTexts()[c.Row - 1];
                if (row.IndexOf('\t') < 0)
                {
                    table.Owner.Tables.Remove();
                    return;
                }
                bool last = c.Start - 1 + c.Length - table.RowStart(c.Row) == row.Length;
                table.Replace(last ? c.Start - 2 : c.Start - 1, c.Length + 1, string.Empty);
            }
        }

        /// <summary>
        /// The column at the caret.
        /// </summary>
        public TableColumn GetItem()
        {
            TableCell cell = table.Cells.GetItem();
            return cell == null ? null : new TableColumn(table, cell.Column);
        }

        private List<TableCell> Reversed(int column)
        {
            List<TableCell> result = new List<TableCell>();
            foreach (TableCell c in table.Cells)
            {
                if (c.Column == column)
                {
                    result.Insert(0, c);
                }
            }
            return result;
        }
    }
}
