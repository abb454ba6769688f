namespace Id.Core.HelpContext
{
    /// <summary>
    /// One entry of the help context map: the page's name and its url.
    /// </summary>
    public class HelpTopic
    {
        public string Name { get; set; }

        public string Url { get; set; }
    }
}
