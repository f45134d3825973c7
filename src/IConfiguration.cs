/*
 * Contract for objects that can restore their settings.
 */
namespace CommonResources
{
    public interface IConfiguration
    {
        void RestoreSettings();
    }
}
