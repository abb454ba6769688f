using System;

namespace Id.Core.HelpContext
{
    /// <summary>
    /// The help topic asked for, and the name of the window or control it was asked from.
    /// </summary>
    public class HelpContextEventArgs : EventArgs
    {
        public HelpContextEventArgs(string topic, string name)
        {
            this.Topic = topic;
            this.Name = name;
        }

        public string Topic { get; private set; }

        public string Name { get; private set; }
    }
}
