using System;

namespace Id.Core.LicenseCrypt
{
    /// <summary>
    /// The outcome of checking a licence key entered in the licence window.
    /// </summary>
    public class RenewResultArg : EventArgs
    {
        public RenewResultArg(bool success, string message)
        {
            this.Success = success;
            this.Message = message;
        }

        public bool Success { get; private set; }

        public string Message { get; private set; }
    }
}
