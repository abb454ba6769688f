// Part of the stand-in for TX Text Control (own code): the paragraph formatting that Mono's RichTextBox does not
// keep (left indent, bullet, numbering) of one paragraph.
namespace TXTextControl
{
    internal class ParagraphMark
    {
        public int Indent;
        public bool Bullet;
        public bool Numbered;

        public ParagraphMark Copy()
        {
            return (ParagraphMark)MemberwiseClone();
        }
    }
}
