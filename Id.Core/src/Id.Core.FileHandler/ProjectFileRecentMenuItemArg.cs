using System;

namespace Id.Core.FileHandler
{
    /// <summary>
    /// The recent file that was chosen.
    /// </summary>
    public class ProjectFileRecentMenuItemArg : EventArgs
    {
        public ProjectFileRecentMenuItemArg(string fileName)
        {
            this.FileName = fileName;
        }

        public string FileName { get; private set; }
    }
}
