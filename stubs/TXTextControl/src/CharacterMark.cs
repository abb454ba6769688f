// Part of the stand-in for TX Text Control (own code): the character formatting that Mono's RichTextBox does not
// keep (baseline offset, highlight) of one character.
using System.Drawing;

namespace TXTextControl
{
    internal class CharacterMark
    {
        public int Baseline;
        public Color BackColor;

        public CharacterMark Copy()
        {
            return (CharacterMark)MemberwiseClone();
        }
    }
}
