// Stand-in for the TX Text Control enumeration TXTextControl.StreamType (own code, written from the program's calls).
namespace TXTextControl
{
    public enum StreamType
    {
        RichTextFormat = 1,
        HTMLFormat = 2,
        PlainText = 4,
    }
}
