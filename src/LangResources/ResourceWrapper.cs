using System.Globalization;
using System.Threading;

namespace LangResources
{
    public static class ResourceWrapper
    {
        /// <summary>
        /// Makes the language's culture the current culture and UI culture of the calling thread.
        /// </summary>
        public static void SetCulture(Language language)
        {
            CultureInfo culture = CultureInfo.GetCultureInfo(language == Language.German ? "de-DE" : "en-US");
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
        }
    }
}
