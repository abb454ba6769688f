using System.Windows.Forms;

namespace Id.Core.UpdateManager
{
    /// <summary>
    /// Tells the host that the update window is closing; the sender is the Updater.
    /// </summary>
    public delegate void DelegateUpdateManagerClosed(object sender, FormClosingEventArgs e);
}
