// Part of the stand-in for TX Text Control (own code): a range of text that carries a formatting style name,
// kept in place while the text around it is edited. Paragraph styles cover whole paragraphs with their break.
namespace TXTextControl
{
    internal class StyleRun
    {
        public int Start;
        public int Length;
        public string Name;
        public bool Paragraph;

        public StyleRun(int start, int length, string name, bool paragraph)
        {
            Start = start;
            Length = length;
            Name = name;
            Paragraph = paragraph;
        }
    }
}
