using System;

namespace Id.Core.LicenseCrypt
{
    /// <summary>
    /// Tells the host that the licence host answers again after a lost connection.
    /// </summary>
    public delegate void RestoreServiceConnectionHandler(object sender, EventArgs e);
}
