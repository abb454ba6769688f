using System;
using Id.TRIZ.IspProject;

namespace Id.Core.FileHandler
{
    /// <summary>
    /// State of a project file operation: Mode is "new", "open" or "save"; Err is 0, or the
    /// error code of the failure; Project is the project read or created (null after a save or
    /// a failure).
    /// </summary>
    public class ProjectFileHandlerEventArgs : EventArgs
    {
        public ProjectFileHandlerEventArgs(string mode, string progressText, int progressValue, int err, Project project)
        {
            this.Mode = mode;
            this.ProgressText = progressText;
            this.ProgressValue = progressValue;
            this.Err = err;
            this.Project = project;
        }

        public string Mode { get; private set; }

        public string ProgressText { get; private set; }

        public int ProgressValue { get; private set; }

        public int Err { get; private set; }

        public Project Project { get; private set; }
    }
}
