namespace Id.Core.UpdateManager
{
    /// <summary>
    /// Tells the host that a newer version is offered.
    /// </summary>
    public delegate void DelegateUpdateRequared(object sender, DownloadedVersionInfo e);
}
