using System;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// The wizard topic an event is about: its index, the url of its case study link, and
    /// whether the basic (wizard) view is on.
    /// </summary>
    public class ISQWizardEventArgs : EventArgs
    {
        public ISQWizardEventArgs()
            : this(-1, string.Empty, false)
        {
        }

        public ISQWizardEventArgs(int index)
            : this(index, string.Empty, false)
        {
        }

        public ISQWizardEventArgs(int index, bool basicView)
            : this(index, string.Empty, basicView)
        {
        }

        public ISQWizardEventArgs(int index, string url, bool basicView)
        {
            Index = index;
            Url = url;
            BasicView = basicView;
        }

        public int Index { get; private set; }

        public string Url { get; private set; }

        public bool BasicView { get; private set; }
    }
}
