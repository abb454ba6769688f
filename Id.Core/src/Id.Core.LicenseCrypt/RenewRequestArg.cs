using System;

namespace Id.Core.LicenseCrypt
{
    /// <summary>
    /// A licence that verified but has run out: when it ended.
    /// </summary>
    public class RenewRequestArg : EventArgs
    {
        public RenewRequestArg(string message)
        {
            this.Message = message;
        }

        public string Message { get; private set; }
    }
}
