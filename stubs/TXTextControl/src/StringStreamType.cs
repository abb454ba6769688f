// Stand-in for the TX Text Control enumeration TXTextControl.StringStreamType (own code, written from the program's calls).
namespace TXTextControl
{
    public enum StringStreamType
    {
        RichTextFormat,
        HTMLFormat,
        PlainText,
        InternalUnicodeFormat,
    }
}
