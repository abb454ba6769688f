using System;

namespace Id.Core.LicenseCrypt
{
    /// <summary>
    /// A licence fault: its code ("invalid", "connect", "log", or "FHBR" when a floating
    /// licence loses its host) and the text that explains it.
    /// </summary>
    public class LicenseError : EventArgs
    {
        public LicenseError(string error, string message)
        {
            this.Error = error;
            this.Message = message;
        }

        public string Error { get; private set; }

        public string Message { get; private set; }
    }
}
