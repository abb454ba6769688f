// Stand-in for TX Text Control's TXTextControl.InputPosition (own code, written from the program's calls): the
// caret's place in a TextControl as text position, page, line, column and location.
using System.Drawing;

namespace TXTextControl
{
    public class InputPosition
    {
        #region Fields

        private int textPosition;
        private int page = 1;
        private int line = 1;
        private int column;
        private Point location;
        private bool byLine;
        private bool byPoint;

        #endregion

        #region Constructors

        public InputPosition(int textPosition)
        {
            this.textPosition = textPosition;
        }

        public InputPosition(Point location)
        {
            this.location = location;
            byPoint = true;
        }

        public InputPosition(int page, int line, int column)
        {
            this.page = page;
            this.line = line;
            this.column = column;
            byLine = true;
        }

        internal InputPosition(TextControl owner, int textPosition)
        {
            this.textPosition = textPosition;
        }

        #endregion

        #region Properties

        public int TextPosition
        {
            get { return textPosition; }
        }

        public int Page
        {
            get { return page; }
        }

        public int Line
        {
            get { return line; }
        }

        public int Column
        {
            get { return column; }
        }

        public Point Location
        {
            get { return location; }
        }

        #endregion
    }
}
