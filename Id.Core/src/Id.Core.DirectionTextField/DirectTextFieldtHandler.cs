namespace Id.Core.DirectionTextField
{
    /// <summary>
    /// Tells the host that a direction field of the document was entered, clicked or double-clicked.
    /// </summary>
    public delegate void DirectTextFieldtHandler(object sender, DirectTextFieldEventArgs e);
}
