// Stand-in for Keyoti.RapidSpell.Options.UserOptions of the Keyoti RapidSpell spell checker.
namespace Keyoti.RapidSpell.Options
{
    /// <summary>
    /// The user's spelling options; the shell names only where they are stored.
    /// </summary>
    public class UserOptions
    {
        /// <summary>
        /// Where the options file is kept.
        /// </summary>
        public enum StorageType
        {
            LocalApplicationData
        }
    }
}
