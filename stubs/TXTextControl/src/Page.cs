// Stand-in for TX Text Control's TXTextControl.Page (own code, written from the program's calls).
namespace TXTextControl
{
    public class Page
    {
        private TextControl owner;
        private int number;

        internal Page(TextControl owner, int number)
        {
            this.owner = owner;
            this.number = number;
        }

        public int Number
        {
            get { return number; }
        }

        public int Section
        {
            get { return 1; }
        }
    }
}
