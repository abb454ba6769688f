namespace Id.Core.HyperLinkTextField
{
    /// <summary>
    /// Tells the host that a hyperlink of the document was entered, clicked or double-clicked.
    /// </summary>
    public delegate void LinkTextFieldEventHandler(object sender, LinkTextFieldEventArgs e);
}
