using System.Globalization;
using System.Threading;

namespace Id.TRIZ.Shell
{
    /// <summary>
    /// Switches the program to a language: the resources (Properties.Resources and the forms'
    /// resources) are then read in that culture, with the neutral English ones as fallback.
    /// </summary>
    public static class Localizer
    {
        public static void Localization(string language)
        {
            CultureInfo culture = new CultureInfo(language);
            Thread.CurrentThread.CurrentUICulture = culture;
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }
}
