using System;

namespace Id.Core.LicenseCrypt
{
    /// <summary>
    /// The outcome of the licence check: whether the program may go on, and why not.
    /// </summary>
    public class AllowedLicenseArg : EventArgs
    {
        public AllowedLicenseArg(bool allowed, string message)
        {
            this.Allowed = allowed;
            this.Message = message;
        }

        public bool Allowed { get; private set; }

        public string Message { get; private set; }
    }
}
