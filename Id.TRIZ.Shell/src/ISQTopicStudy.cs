namespace Id.TRIZ.Shell
{
    /// <summary>
    /// A case study of a wizard topic: its RTF text, its id (its position in the list) and its
    /// title.
    /// </summary>
    public class ISQTopicStudy
    {
        public ISQTopicStudy(string text, string id, string title)
        {
            Text = text;
            Id = id;
            Title = title;
        }

        public string Text { get; private set; }

        public string Id { get; private set; }

        public string Title { get; private set; }
    }
}
