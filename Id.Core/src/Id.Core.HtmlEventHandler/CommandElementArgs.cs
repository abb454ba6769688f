using System;

namespace Id.Core.HtmlEventHandler
{
    /// <summary>
    /// The command a page element asks for, e.g. "new diagram".
    /// </summary>
    public class CommandElementArgs : EventArgs
    {
        public CommandElementArgs(string action)
        {
            this.Action = action;
        }

        public string Action { get; private set; }
    }
}
