// Stand-in for TX Text Control's TXTextControl.ImageEventArgs (own code, written from the program's calls).
using System;

namespace TXTextControl
{
    public class ImageEventArgs : EventArgs
    {
        private Image image;

        public ImageEventArgs(Image image)
        {
            this.image = image;
        }

        public Image Image
        {
            get { return image; }
        }
    }
}
