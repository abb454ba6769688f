namespace Id.Core.LicenseCrypt
{
    /// <summary>
    /// Tells the host that the licence has run out and must be renewed.
    /// </summary>
    public delegate void RenewRequestHandler(object sender, RenewRequestArg e);
}
