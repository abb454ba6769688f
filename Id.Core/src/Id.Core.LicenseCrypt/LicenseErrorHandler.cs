namespace Id.Core.LicenseCrypt
{
    /// <summary>
    /// Reports a licence fault, or (ServiceConnected) that the licence host answered.
    /// </summary>
    public delegate void LicenseErrorHandler(object sender, LicenseError e);
}
