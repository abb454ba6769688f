namespace Id.TRIZ.PFLauncher
{
    /// <summary>
    /// Tells the host about directions submitted from a diagram window: before, once per
    /// direction, and after.
    /// </summary>
    public delegate void PfLauncherHandler(object sender, PfLauncherEventArgs e);
}
