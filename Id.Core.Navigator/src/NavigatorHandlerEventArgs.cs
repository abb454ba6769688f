using System;
using TXTextControl;

namespace Id.Core.Navigator
{
    /// <summary>
    /// The heading the caret is in (or under): its paragraph, style and text, the url and id of its topic field,
    /// where the move came from ("treeView" or empty) and whether the topic's url is to be loaded.
    /// </summary>
    public class NavigatorHandlerEventArgs : EventArgs
    {
        #region Fields

        private string style;
        private string headingText;
        private Paragraph paragraph;
        private string url;
        private string source;
        private bool loadUrl;
        private string id = string.Empty;

        #endregion

        #region Constructor

        public NavigatorHandlerEventArgs(string style, string headingText, Paragraph paragraph, string url, string source, bool loadUrl)
        {
            this.style = style;
            this.headingText = headingText;
            this.paragraph = paragraph;
            this.url = url;
            this.source = source;
            this.loadUrl = loadUrl;
        }

        public NavigatorHandlerEventArgs(string style, string headingText, Paragraph paragraph, string url, string source, bool loadUrl, string id)
            : this(style, headingText, paragraph, url, source, loadUrl)
        {
            this.id = id;
        }

        #endregion

        #region Properties

        public string Style
        {
            get { return style; }
        }

        public string HeadingText
        {
            get { return headingText; }
        }

        public Paragraph Paragraph
        {
            get { return paragraph; }
        }

        public string Url
        {
            get { return url; }
        }

        public string Source
        {
            get { return source; }
        }

        public bool LoadUrl
        {
            get { return loadUrl; }
        }

        public string Id
        {
            get { return id; }
        }

        #endregion
    }
}
