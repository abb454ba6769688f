namespace Id.Core.LicenseCrypt
{
    /// <summary>
    /// Tells the host how the licence check ended.
    /// </summary>
    public delegate void ContinueHandler(object sender, AllowedLicenseArg e);
}
