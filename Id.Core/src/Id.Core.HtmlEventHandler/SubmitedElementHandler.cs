namespace Id.Core.HtmlEventHandler
{
    /// <summary>
    /// Tells the host about one item submitted from a page.
    /// </summary>
    public delegate void SubmitedElementHandler(object sender, SubmitedElementArg e);
}
