using System;

namespace Id.Core.HtmlEventHandler
{
    /// <summary>
    /// One submitted item: its text and url, the field type it is inserted as, the template
    /// kind (TypeEx) and the id of the rule it refers to.
    /// </summary>
    public class SubmitedElementArg : EventArgs
    {
        public SubmitedElementArg(string text, string url, string type, string typeEx)
            : this(text, url, type, typeEx, string.Empty)
        {
        }

        public SubmitedElementArg(string text, string url, string type, string typeEx, string refId)
        {
            this.Text = text;
            this.Url = url;
            this.Type = type;
            this.TypeEx = typeEx;
            this.RefId = refId;
        }

        public string Text { get; private set; }

        public string Url { get; private set; }

        public string Type { get; private set; }

        public string TypeEx { get; private set; }

        public string RefId { get; private set; }
    }
}
