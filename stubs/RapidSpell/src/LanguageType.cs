// Stand-in for the enum of the same name in the Keyoti RapidSpell spell checker.
namespace Keyoti.RapidSpell
{
    /// <summary>
    /// The language of the texts and of the parser.
    /// </summary>
    public enum LanguageType
    {
        English
    }
}
