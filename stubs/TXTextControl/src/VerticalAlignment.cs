// Stand-in for the TX Text Control enumeration TXTextControl.VerticalAlignment (own code, written from the program's calls).
namespace TXTextControl
{
    public enum VerticalAlignment
    {
        Top,
        Center,
        Bottom,
        InlineTop,
        InlineMiddle,
        InlineBottom,
    }
}
