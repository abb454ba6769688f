using System;

namespace Id.Core.ImageViewer
{
    /// <summary>
    /// The id of the image chosen in the viewer.
    /// </summary>
    public class ImageViewerEventArgs : EventArgs
    {
        public ImageViewerEventArgs(int imageId)
        {
            this.ImageId = imageId;
        }

        public int ImageId { get; private set; }
    }
}
