namespace Id.TRIZ.Searcher
{
    /// <summary>
    /// One document found: its address (a file URL), its title and its plain text.
    /// </summary>
    public class SearchResult
    {
        public SearchResult(string url, string title, string text)
        {
            this.Url = url;
            this.Title = title;
            this.Text = text;
        }

        public string Url { get; private set; }

        public string Title { get; private set; }

        public string Text { get; private set; }
    }
}
