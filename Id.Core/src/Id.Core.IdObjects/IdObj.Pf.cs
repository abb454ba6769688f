using System;

namespace Id.Core.IdObjects
{
    public partial class IdObj
    {
        /// <summary>
        /// A problem-formulation diagram of the project: its id, title, url and its XML content.
        /// </summary>
        [Serializable]
        public class Pf
        {
            public Pf()
            {
            }

            public Pf(string id, string title, string xmlContent, string url)
            {
                this.Id = id;
                this.Title = title;
                this.XmlContent = xmlContent;
                this.Url = url;
            }

            public string Id { get; set; }

            public string Title { get; set; }

            public string Url { get; set; }

            public string XmlContent { get; set; }
        }
    }
}
