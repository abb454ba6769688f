using System;

namespace Id.TRIZ.PFLauncher
{
    /// <summary>
    /// One formulated direction of a diagram. Before and After carry only the diagram's id and,
    /// in DirText, the time of the submit.
    /// </summary>
    public class PfLauncherEventArgs : EventArgs
    {
        #region Constructors

        public PfLauncherEventArgs(string id, string dirText)
            : this(id, dirText, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty)
        {
        }

        public PfLauncherEventArgs(string id, string dirText, string url, string type, string dirType,
            string diagramCode, string nodeList, string formulateType)
        {
            this.Id = id;
            this.DirText = dirText;
            this.Url = url;
            this.Type = type;
            this.DirType = dirType;
            this.DiagramCode = diagramCode;
            this.NodeList = nodeList;
            this.FormulateType = formulateType;
        }

        #endregion

        #region Properties

        /// <summary>The diagram's id.</summary>
        public string Id { get; private set; }

        /// <summary>The direction text, its parts marked with {} [] () for the formatter.</summary>
        public string DirText { get; private set; }

        public string Url { get; private set; }

        /// <summary>The field type the host inserts: "direction".</summary>
        public string Type { get; private set; }

        /// <summary>The direction's type from the directions file.</summary>
        public string DirType { get; private set; }

        /// <summary>The id of the direction template that made the text.</summary>
        public string DiagramCode { get; private set; }

        /// <summary>The ids of the diagram elements filled into the text, comma-separated.</summary>
        public string NodeList { get; private set; }

        /// <summary>The formulate type of the directions file.</summary>
        public string FormulateType { get; private set; }

        #endregion
    }
}
