namespace Id.Core.DiagramTextField
{
    /// <summary>
    /// Tells the host that a diagram field of the document was entered, clicked, double-clicked or selected to be
    /// opened.
    /// </summary>
    public delegate void DiagranEventHandler(object sender, DiagramEventArgs e);
}
