using System;
using Id.Core.IdObjects;

namespace Id.TRIZ.Ideas
{
    /// <summary>
    /// One submitted idea and where it goes: "Editor" (the document), "ReportRTF" or "ReportHTML".
    /// </summary>
    public class SubmitedIdeaEventArgs : EventArgs
    {
        public SubmitedIdeaEventArgs(IdObj.Idea idea, string target)
        {
            this.Idea = idea;
            this.Target = target;
        }

        public IdObj.Idea Idea { get; private set; }

        public string Target { get; private set; }
    }
}
