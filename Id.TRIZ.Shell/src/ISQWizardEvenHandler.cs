namespace Id.TRIZ.Shell
{
    /// <summary>
    /// Raised by the wizard when a topic is selected, loaded, closed or reviewed.
    /// </summary>
    public delegate void ISQWizardEvenHandler(object sender, ISQWizardEventArgs e);
}
