namespace Id.TRIZ.Ideas
{
    /// <summary>
    /// Hands one submitted idea to the host.
    /// </summary>
    public delegate void SubmitedIdeaHandler(object sender, SubmitedIdeaEventArgs e);
}
