// Stand-in for the host program's house model library (not available here): the two languages
// of the program, each with its culture.
using System.Globalization;
using System.Threading;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    public sealed class LanguageOptions
    {
        public static readonly LanguageOptions English = new LanguageOptions(new CultureInfo("en-CA"));
        public static readonly LanguageOptions French = new LanguageOptions(new CultureInfo("fr-CA"));

        public CultureInfo CultureInfo { get; private set; }

        private LanguageOptions(CultureInfo cultureInfo)
        {
            CultureInfo = cultureInfo;
        }

        public static LanguageOptions FromCurrentCulture()
        {
            return Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "fr" ? French : English;
        }

        public override string ToString()
        {
            return CultureInfo.TwoLetterISOLanguageName;
        }
    }
}
