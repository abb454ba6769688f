namespace Id.TRIZ.Shell
{
    /// <summary>
    /// A link of a wizard topic (its case study's page): text and relative url.
    /// </summary>
    public class ISQTopicLink
    {
        public ISQTopicLink(string text, string url)
        {
            Text = text;
            Url = url;
        }

        public string Text { get; private set; }

        public string Url { get; private set; }
    }
}
