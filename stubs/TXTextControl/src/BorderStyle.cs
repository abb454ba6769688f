// Stand-in for the TX Text Control enumeration TXTextControl.BorderStyle (own code, written from the program's calls).
namespace TXTextControl
{
    public enum BorderStyle
    {
        NoBorder,
        FixedSingle,
        Fixed3D,
    }
}
