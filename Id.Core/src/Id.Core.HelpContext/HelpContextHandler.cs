namespace Id.Core.HelpContext
{
    /// <summary>
    /// Asks the host to show the help topic of a window or a control.
    /// </summary>
    public delegate void HelpContextHandler(object sender, HelpContextEventArgs e);
}
