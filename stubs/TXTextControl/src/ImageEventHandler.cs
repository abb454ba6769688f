// Stand-in for TX Text Control's TXTextControl.ImageEventHandler (own code, written from the program's calls).
namespace TXTextControl
{
    public delegate void ImageEventHandler(object sender, ImageEventArgs e);
}
