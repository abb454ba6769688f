using System;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// The start screen's choice: New or Open (with the file), and the settings of the project
    /// type (template) it is made with or opened as, from the templates XML.
    /// </summary>
    public class ProjectEventArgs : EventArgs
    {
        public frmStart.StartMode Mode { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// The project type's id (the templates XML's id attribute).
        /// </summary>
        public string Id { get; set; }

        public string HomeUrl { get; set; }

        /// <summary>
        /// The directions file in the Shell folder.
        /// </summary>
        public string Directions { get; set; }

        /// <summary>
        /// The file dialog filter of the project type's files.
        /// </summary>
        public string Filter { get; set; }

        public string TabProduct { get; set; }

        public bool WizardShow { get; set; }

        /// <summary>
        /// The wizard's XML, relative to the program's folder; empty when the type has none.
        /// </summary>
        public string WizardPath { get; set; }
    }
}
