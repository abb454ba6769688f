// Stand-in for TX Text Control's TXTextControl.SectionCollection (own code, written from the program's calls).
namespace TXTextControl
{
    public class SectionCollection
    {
        private TextControl owner;

        internal SectionCollection(TextControl owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return 1; }
        }

        /// <summary>
        /// The section at the caret.
        /// </summary>
        public Section GetItem()
        {
            return new Section(1);
        }
    }
}
