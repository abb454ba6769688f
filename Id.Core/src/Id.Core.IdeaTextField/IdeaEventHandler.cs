namespace Id.Core.IdeaTextField
{
    /// <summary>
    /// Tells the host that an idea field of the document was entered, clicked or double-clicked.
    /// </summary>
    public delegate void IdeaEventHandler(object sender, IdeaEventArgs e);
}
