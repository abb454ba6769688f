namespace Id.Core.LicenseCrypt
{
    /// <summary>
    /// Reports the outcome of checking an entered licence key.
    /// </summary>
    public delegate void RenewResultHandler(object sender, RenewResultArg e);
}
