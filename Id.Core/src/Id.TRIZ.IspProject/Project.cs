using System.Collections.Generic;
using System.Xml.Serialization;
using Id.Core.IdObjects;

namespace Id.TRIZ.IspProject
{
    /// <summary>
    /// The content of a project file: the document as RTF (Base64 encoded when Base64 is set),
    /// the ideas with their RTF and the problem-formulation diagrams. It is the ProjectData.xml
    /// entry of the project archive.
    /// </summary>
    [XmlRoot("Project")]
    public class Project
    {
        #region Constructor
        public Project()
        {
            this.Document = string.Empty;
            this.Ideas = new List<IdObj.Idea>();
            this.Formulators = new IdObj.PfCollection();
        }
        #endregion

        #region Properties
        public bool Base64 { get; set; }

        public string Document { get; set; }

        public List<IdObj.Idea> Ideas { get; set; }

        public IdObj.PfCollection Formulators { get; set; }
        #endregion
    }
}
