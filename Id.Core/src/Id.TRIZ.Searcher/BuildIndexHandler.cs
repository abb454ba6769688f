namespace Id.TRIZ.Searcher
{
    /// <summary>
    /// Reports how the building of the search index goes.
    /// </summary>
    public delegate void BuildIndexHandler(object sender, BuildIndexHandlerEventArgs e);
}
