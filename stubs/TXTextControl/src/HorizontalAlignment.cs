// Stand-in for the TX Text Control enumeration TXTextControl.HorizontalAlignment (own code, written from the program's calls).
namespace TXTextControl
{
    public enum HorizontalAlignment
    {
        Left,
        Center,
        Right,
        Justify,
    }
}
