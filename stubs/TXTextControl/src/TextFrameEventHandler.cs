// Stand-in for TX Text Control's TXTextControl.TextFrameEventHandler (own code, written from the program's calls).
namespace TXTextControl
{
    public delegate void TextFrameEventHandler(object sender, TextFrameEventArgs e);
}
