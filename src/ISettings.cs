/*
 * Contract for settings holders that get and set the language and can restore settings.
 */
using LangResources;

namespace CommonResources
{
    public interface ISettings
    {
        Language GetLanguage();
        void SetLanguage(Language lang);
        void RestoreSettings();
    }
}
