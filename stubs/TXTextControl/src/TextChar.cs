// Stand-in for TX Text Control's TXTextControl.TextChar (own code, written from the program's calls): one
// character of a TextControl with its bounds (in twips).
using System.Drawing;

namespace TXTextControl
{
    public class TextChar
    {
        private TextControl owner;
        private int position;

        internal TextChar(TextControl owner, int position)
        {
            this.owner = owner;
            this.position = position;
        }

        public char Char
        {
            get { return owner.Text[position]; }
        }

        public Rectangle Bounds
        {
            get
            {
                Point p = owner.TwipsAt(position);
                return new Rectangle(p.X, p.Y, (int)owner.TwipsPerPixel, (int)(owner.Font.Height * owner.TwipsPerPixel));
            }
        }
    }
}
