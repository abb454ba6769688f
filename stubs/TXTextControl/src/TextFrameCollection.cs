// Stand-in for TX Text Control's TXTextControl.TextFrameCollection (own code, written from the program's calls).
namespace TXTextControl
{
    public class TextFrameCollection
    {
        private TextControl owner;

        internal TextFrameCollection(TextControl owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// The text frame at the caret; the stand-in's documents hold no frames.
        /// </summary>
        public TextFrame GetItem()
        {
            return null;
        }
    }
}
