// Stand-in for the TX Text Control enumeration TXTextControl.RulerBarAlignment (own code, written from the program's calls).
namespace TXTextControl
{
    public enum RulerBarAlignment
    {
        Top,
        Bottom,
        Left,
        Right,
    }
}
