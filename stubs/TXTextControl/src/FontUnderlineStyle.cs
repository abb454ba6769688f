// Stand-in for the TX Text Control enumeration TXTextControl.FontUnderlineStyle (own code, written from the program's calls).
namespace TXTextControl
{
    public enum FontUnderlineStyle
    {
        None,
        Single,
        Double,
        Dotted,
    }
}
