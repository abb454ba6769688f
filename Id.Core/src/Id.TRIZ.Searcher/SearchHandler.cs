namespace Id.TRIZ.Searcher
{
    /// <summary>
    /// Reports a finished search, or a found document that was picked.
    /// </summary>
    public delegate void SearchHandler(object sender, SearchHandlerEventArgs e);
}
