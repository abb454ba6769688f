using System.Configuration;
using System.Xml;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// Reads one RTF template section of the program's config (emptyConfig/templateSection and
    /// the others InitTemplates asks for): the section is the text of its element, given back as a
    /// string.
    /// </summary>
    public class TemplateSectionHandler : IConfigurationSectionHandler
    {
        #region IConfigurationSectionHandler
        public object Create(object parent, object configContext, XmlNode section)
        {
            return section.InnerText;
        }
        #endregion
    }
}
