namespace Id.Core.ImageViewer
{
    /// <summary>
    /// Tells the host which image the user went to in the viewer.
    /// </summary>
    public delegate void ImageViewerEventHandler(object sender, ImageViewerEventArgs e);
}
