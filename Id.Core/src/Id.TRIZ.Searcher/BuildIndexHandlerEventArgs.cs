using System;

namespace Id.TRIZ.Searcher
{
    /// <summary>
    /// The state of the index build as text: the file being indexed, or how the build ended.
    /// </summary>
    public class BuildIndexHandlerEventArgs : EventArgs
    {
        public BuildIndexHandlerEventArgs(string status)
        {
            this.Status = status;
        }

        public string Status { get; private set; }
    }
}
