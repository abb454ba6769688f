// Stand-in for TX Text Control's TXTextControl.Section (own code, written from the program's calls): the stand-in's
// documents have one section.
namespace TXTextControl
{
    public class Section
    {
        private int number;

        internal Section(int number)
        {
            this.number = number;
        }

        public int Number
        {
            get { return number; }
        }
    }
}
