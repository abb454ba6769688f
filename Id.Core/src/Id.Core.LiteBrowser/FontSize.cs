namespace Id.Core.LiteBrowser
{
    /// <summary>
    /// The seven HTML font sizes, from the smallest (One) to the largest (Seven).
    /// </summary>
    public enum FontSize
    {
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4,
        Five = 5,
        Six = 6,
        Seven = 7
    }
}
