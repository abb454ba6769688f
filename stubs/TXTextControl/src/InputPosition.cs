// Stand-in for TX Text Control's TXTextControl.InputPosition (own code, written from the program's calls): the
// caret's place in a TextControl as text position, page, line, column and location (in twips).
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

        /// <summary>
        /// Page stays 1 here whatever page the caret is on, and Resolve never reads it. TX Text
        /// Control reports the caret's real page.
        /// </summary>
        internal InputPosition(TextControl owner, int textPosition)
        {
            this.textPosition = textPosition;
            line = owner.GetLineFromCharIndex(textPosition) + 1;
            column = textPosition - owner.GetFirstCharIndexFromLine(line - 1);
            location = owner.TwipsAt(textPosition);
        }

        #endregion

        #region Methods

        /// <summary>
        /// The 0-based text position this input position stands for in the control.
        /// </summary>
        internal int Resolve(TextControl owner)
        {
            if (byPoint)
            {
                return owner.PositionAt(location);
            }
            if (byLine)
            {
                int lines = owner.GetLineFromCharIndex(owner.TextLength) + 1;
                int first = owner.GetFirstCharIndexFromLine(System.Math.Max(0, System.Math.Min(line, lines) - 1));
                return System.Math.Min(first + column, owner.TextLength);
            }
            return System.Math.Max(0, System.Math.Min(textPosition, owner.TextLength));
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
