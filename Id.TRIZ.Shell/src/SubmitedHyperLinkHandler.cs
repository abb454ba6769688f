namespace Id.TRIZ.Shell
{
    /// <summary>
    /// Raised by the hyperlink dialog when a link is created, changed or removed.
    /// </summary>
    public delegate void SubmitedHyperLinkHandler(object sender, SubmitedHyperLinkArgs e);
}
