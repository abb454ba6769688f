namespace Id.TRIZ.Shell
{
    /// <summary>
    /// Raised by the diagram name dialog when a name for a new diagram or a new name for an
    /// existing one is given.
    /// </summary>
    public delegate void DiagramFormHandler(object sender, DiagramFormEventArgs e);
}
