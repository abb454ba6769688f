using System;

namespace Id.TRIZ.Ideas
{
    /// <summary>
    /// The target of a submission of ideas: "Editor" (the document), "ReportRTF" (an RTF report)
    /// or "ReportHTML" (an HTML report).
    /// </summary>
    public class SubmitedIdeasTarget : EventArgs
    {
        public const string Editor = "Editor";
        public const string ReportRTF = "ReportRTF";
        public const string ReportHTML = "ReportHTML";

        public SubmitedIdeasTarget(string target)
        {
            this.Target = target;
        }

        public string Target { get; private set; }
    }
}
