namespace Id.TRIZ.Ideas
{
    /// <summary>
    /// Tells the host that every idea of a submission has been handed over.
    /// </summary>
    public delegate void SubmitIdeaFinishedHandler(object sender, SubmitedIdeasTarget e);
}
