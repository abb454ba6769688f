// Stand-in for the TX Text Control enumeration TXTextControl.ClipboardFormat (own code, written from the program's calls).
namespace TXTextControl
{
    public enum ClipboardFormat
    {
        PlainText,
        RichTextFormat,
        HTMLFormat,
        Image,
        TXTextControlFormat,
        TXTextControlImage,
    }
}
