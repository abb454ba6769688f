namespace Id.Core.HtmlEventHandler
{
    /// <summary>
    /// Tells the host that a page element asks it to run a command.
    /// </summary>
    public delegate void CommandActionHandler(object sender, CommandElementArgs e);
}
