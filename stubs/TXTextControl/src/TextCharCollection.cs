// Stand-in for TX Text Control's TXTextControl.TextCharCollection (own code, written from the program's calls):
// the characters of a TextControl, indexed from 1.
namespace TXTextControl
{
    public class TextCharCollection
    {
        private TextControl owner;

        internal TextCharCollection(TextControl owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return owner.TextLength; }
        }

        public TextChar this[int number]
        {
            get { return new TextChar(owner, number - 1); }
        }
    }
}
