// Stand-in for the TX Text Control enumeration TXTextControl.ListFormatCharacter (own code, written from the program's calls).
namespace TXTextControl
{
    public enum ListFormatCharacter
    {
        Blank,
        Tab,
    }
}
