namespace Id.TRIZ.Ideas
{
    /// <summary>
    /// Tells the host that a submission of ideas to a target begins.
    /// </summary>
    public delegate void SubmitIdeaStartedHandler(object sender, SubmitedIdeasTarget e);
}
