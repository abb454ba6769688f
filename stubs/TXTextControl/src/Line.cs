// Stand-in for TX Text Control's TXTextControl.Line (own code, written from the program's calls): one displayed
// line of a TextControl; Number and Start count from 1.
using System.Drawing;

namespace TXTextControl
{
    public class Line
    {
        #region Fields

        private TextControl owner;
        private int number;
        private int start;
        private int length;

        #endregion

        #region Constructor

        internal Line(TextControl owner, int number, int start, int length)
        {
            this.owner = owner;
            this.number = number;
            this.start = start;
            this.length = length;
        }

        #endregion

        #region Properties

        public int Number
        {
            get { return number; }
        }

        /// <summary>
        /// 1-based text position of the line's first character.
        /// </summary>
        public int Start
        {
            get { return start + 1; }
        }

        public int Length
        {
            get { return length; }
        }

        public string Text
        {
            get { return owner.Text.Substring(start, length); }
        }

        public Rectangle TextBounds
        {
            get
            {
                Point p = owner.TwipsAt(start);
                return new Rectangle(p.X, p.Y, (int)(owner.Width * owner.TwipsPerPixel), (int)(owner.Font.Height * owner.TwipsPerPixel));
            }
        }

        #endregion
    }
}
