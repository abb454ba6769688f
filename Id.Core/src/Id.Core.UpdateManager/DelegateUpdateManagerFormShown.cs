using System;

namespace Id.Core.UpdateManager
{
    /// <summary>
    /// Tells the host that the update window is shown, before any download starts.
    /// </summary>
    public delegate void DelegateUpdateManagerFormShown(object sender, EventArgs e);
}
