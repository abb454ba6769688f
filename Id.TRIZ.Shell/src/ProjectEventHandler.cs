namespace Id.TRIZ.Shell
{
    /// <summary>
    /// Raised by the start screen when a project is chosen: a new one of a project type, or a
    /// file to open.
    /// </summary>
    public delegate void ProjectEventHandler(object sender, ProjectEventArgs e);
}
