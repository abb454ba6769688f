// Part of the stand-in for TX Text Control (own code): converts between HTML and the control's RTF.
namespace TXTextControl.DocumentServer
{
    internal static class HtmlConverter
    {
    }
}
