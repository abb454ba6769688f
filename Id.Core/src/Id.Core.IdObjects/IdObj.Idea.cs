using System;
using System.Xml;
using System.Xml.Serialization;

namespace Id.Core.IdObjects
{
    public partial class IdObj
    {
        /// <summary>
        /// One idea of the project: its number, title, rate, creation time and its text as RTF.
        /// Content is the RTF as a CDATA section, the form in which the project file keeps it.
        /// </summary>
        [Serializable]
        public class Idea
        {
            public enum IdeaRate
            {
                None,
                Low,
                Medium,
                High
            }

            public Idea()
            {
                this.Id = Guid.NewGuid().ToString();
                this.Title = string.Empty;
                this.Created = DateTime.Now;
                this.Rtf = string.Empty;
            }

            public string Id { get; set; }

            public int Num { get; set; }

            public string Title { get; set; }

            public DateTime Created { get; set; }

            public int Rate { get; set; }

            public bool Checked { get; set; }

            [XmlIgnore]
            public string Rtf { get; set; }

            public XmlCDataSection Content
            {
                get
                {
                    return new XmlDocument().CreateCDataSection(this.Rtf ?? string.Empty);
                }
                set
                {
                    this.Rtf = value != null ? value.Value : string.Empty;
                }
            }
        }
    }
}
