// Stand-in for TX Text Control's TXTextControl.TextFieldEventHandler (own code, written from the program's calls).
namespace TXTextControl
{
    public delegate void TextFieldEventHandler(object sender, TextFieldEventArgs e);
}
