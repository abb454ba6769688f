using System.Collections.Generic;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// One topic of the wizard's questionnaire, as read from the wizard XML: its number and
    /// title, the question (RTF, shown as the topic's info), description, help, links, case
    /// studies, whether the review lists it, its header (parent) and whether the case study
    /// wraps.
    /// </summary>
    public class ISQTopic
    {
        public ISQTopic(string number, string title, string info, string description, string help,
            List<ISQTopicLink> links, List<ISQTopicStudy> studies, bool review, string parent, bool wordwrap)
        {
            Number = number;
            Title = title;
            Info = info;
            Description = description;
            Help = help;
            Links = links;
            Studies = studies;
            Review = review;
            Parent = parent;
            Wordwrap = wordwrap;
        }

        public string Number { get; private set; }

        public string Title { get; private set; }

        public string Info { get; private set; }

        public string Description { get; private set; }

        public string Help { get; private set; }

        public List<ISQTopicLink> Links { get; private set; }

        public List<ISQTopicStudy> Studies { get; private set; }

        public bool Review { get; private set; }

        public string Parent { get; private set; }

        public bool Wordwrap { get; private set; }
    }
}
