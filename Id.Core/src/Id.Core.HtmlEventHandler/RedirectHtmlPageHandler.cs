namespace Id.Core.HtmlEventHandler
{
    /// <summary>
    /// Tells the host that a link of the page asks for another page.
    /// </summary>
    public delegate void RedirectHtmlPageHandler(object sender, RedirectHtmlArg e);
}
