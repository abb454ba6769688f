// Stand-in for the enum of the same name in the Keyoti RapidSpell spell checker.
namespace Keyoti.RapidSpell
{
    /// <summary>
    /// How suggestions are found.
    /// </summary>
    public enum SuggestionsMethodType
    {
        CloseMatch
    }
}
