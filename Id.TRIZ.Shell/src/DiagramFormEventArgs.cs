using System;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// The name given in the diagram name dialog, the diagram's id (empty for a new one) and the
    /// template it is made from (0: none).
    /// </summary>
    public class DiagramFormEventArgs : EventArgs
    {
        public DiagramFormEventArgs(string diagramName, string diagramId, int templateIndex)
        {
            DiagramName = diagramName;
            DiagramId = diagramId;
            TemplateIndex = templateIndex;
        }

        public string DiagramName { get; private set; }

        public string DiagramId { get; private set; }

        public int TemplateIndex { get; private set; }
    }
}
