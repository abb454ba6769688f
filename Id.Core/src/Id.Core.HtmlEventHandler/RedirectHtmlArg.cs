using System;

namespace Id.Core.HtmlEventHandler
{
    /// <summary>
    /// The page a link asks for, and whether it is to open in a window of its own.
    /// </summary>
    public class RedirectHtmlArg : EventArgs
    {
        public bool NewWindow { get; set; }

        public string ToUrl { get; set; }
    }
}
