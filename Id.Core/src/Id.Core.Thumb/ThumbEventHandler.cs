namespace Id.Core.Thumb
{
    /// <summary>
    /// Tells the host that the user chose a page in the thumbnail panel.
    /// </summary>
    public delegate void ThumbEventHandler(object sender, ThumbEventArgs e);
}
