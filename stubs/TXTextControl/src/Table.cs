// Stand-in for TX Text Control's TXTextControl.Table (own code, written from the program's calls): a table in a
// TextControl. Its text is a range of the control's text, one line per row ending with a paragraph break, the
// cells of a row separated by tabs; the range keeps its place while the text around it is edited.
using System;
using System.Collections.Generic;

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
        internal int start;
        internal int length;
        internal Dictionary<string, TableCell> cellData = new Dictionary<string, TableCell>();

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
            internal set { id = value; }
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

        /// <summary>
        /// True when the selection spans more than one cell of one row.
        /// </summary>
        public bool CanMergeCells
        {
            get
            {
                TableCell first = CellAt(owner.SelectionStart);
                TableCell last = CellAt(owner.SelectionStart + owner.SelectionLength);
                return first != null && last != null && first.Row == last.Row && last.Column > first.Column;
            }
        }

        public bool CanSplitCells
        {
            get { return CellAt(owner.SelectionStart) != null; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Joins the selected cells of a row into one.
        /// </summary>
        public void MergeCells()
        {
            if (!CanMergeCells)
            {
                return;
            }
            TableCell first = CellAt(owner.SelectionStart);
            TableCell last = CellAt(owner.SelectionStart + owner.SelectionLength);
            int from = first.Start - 1 + first.Length;
            int to = last.Start - 1;
            string joined = owner.Text.Substring(from, to - from).Replace("\t", " ");
            Replace(from, to - from, joined);
        }

        /// <summary>
        /// Splits the cell at the caret in two.
        /// </summary>
        public void SplitCells()
        {
            if (CanSplitCells)
            {
                Replace(owner.SelectionStart, 0, "\t");
            }
        }

        /// <summary>
        /// Splits the table before or after the row at the caret by putting an empty paragraph there.
        /// </summary>
        public void Split(TableAddPosition position)
        {
            TableCell cell = CellAt(owner.SelectionStart);
            if (cell == null)
            {
                return;
            }
            int rowStart = RowStart(cell.Row);
            int at = position == TableAddPosition.Before ? rowStart : RowStart(cell.Row + 1);
            if (at == start || at == start + length)
            {
                return;
            }
            int end = start + length;
            Replace(at, 0, "\n");
            length = at - start;
            owner.Tables.Adopt(at + 1, end + 1 - (at + 1));
        }

        public void Select()
        {
            owner.Select(start, Math.Max(0, length - 1));
        }

        internal List<string> RowTexts()
        {
            List<string> result = new List<string>(owner.Text.Substring(start, length).Split('\n'));
            result.RemoveAt(result.Count - 1);
            return result;
        }

        /// <summary>
        /// 0-based text position where the 1-based row begins (the table's end after the last row).
        /// </summary>
        internal int RowStart(int row)
        {
            int pos = start;
            List<string> texts = RowTexts();
            for (int r = 1; r < row && r <= texts.Count; r++)
            {
                pos += texts[r - 1].Length + 1;
            }
            return pos;
        }

        internal TableCell CellAt(int position)
        {
            if (position < start || position >= start + length)
            {
                return null;
            }
            List<string> texts = RowTexts();
            int pos = start;
            for (int r = 0; r < texts.Count; r++)
            {
                if (position <= pos + texts[r].Length)
                {
                    string[] parts = texts[r].Split('\t');
                    int cellStart = pos;
                    for (int c = 0; c < parts.Length; c++)
                    {
                        if (position <= cellStart + parts[c].Length)
                        {
                            return Cell(r + 1, c + 1, cellStart, parts[c].Length);
                        }
                        cellStart += parts[c].Length + 1;
                    }
                }
                pos += texts[r].Length + 1;
            }
            return null;
        }

        internal List<TableCell> AllCells()
        {
            List<TableCell> result = new List<TableCell>();
            List<string> texts = RowTexts();
            int pos = start;
            for (int r = 0; r < texts.Count; r++)
            {
                string[] parts = texts[r].Split('\t');
                int cellStart = pos;
                for (int c = 0; c < parts.Length; c++)
                {
                    result.Add(Cell(r + 1, c + 1, cellStart, parts[c].Length));
                    cellStart += parts[c].Length + 1;
                }
                pos += texts[r].Length + 1;
            }
            return result;
        }

        private TableCell Cell(int row, int column, int cellStart, int cellLength)
        {
            string key = row + ":" + column;
            TableCell cell;
            if (!cellData.TryGetValue(key, out cell))
            {
                cell = new TableCell(this, row, column);
                cellData[key] = cell;
            }
            cell.start = cellStart;
            cell.length = cellLength;
            return cell;
        }

        /// <summary>
        /// Replaces text of the table; the table's range grows or shrinks with it.
        /// </summary>
        internal void Replace(int at, int count, string text)
        {
            int oldLength = owner.TextLength;
            int tableStart = start;
            int tableEnd = start + length;
            owner.Edit(at, count, () =>
            {
                owner.Select(at, count);
                owner.SelectedText = text;
            });
            start = tableStart;
            length = tableEnd + owner.TextLength - oldLength - tableStart;
            if (!owner.Tables.items.Contains(this) && length > 0)
            {
                owner.Tables.items.Add(this);
            }
            owner.Select(at, 0);
        }

        #endregion
    }
}
