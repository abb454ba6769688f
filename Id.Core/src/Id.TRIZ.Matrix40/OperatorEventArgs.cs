using System;

namespace Id.TRIZ.Matrix40
{
    /// <summary>
    /// The chosen principle: its number, its name and the url of its page, relative to the
    /// program's folder.
    /// </summary>
    public class OperatorEventArgs : EventArgs
    {
        public OperatorEventArgs(string id, string name, string url)
        {
            this.Id = id;
            this.Name = name;
            this.Url = url;
        }

        public string Id { get; private set; }

        public string Name { get; private set; }

        public string Url { get; private set; }
    }
}
