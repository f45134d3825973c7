/*
 * Defines the example program's user-scoped settings on ApplicationSettingsBase; each property
 * reads and writes the base indexer, using its own name as the key.
 */
using System.Configuration;
using LangResources;

namespace Example
{
    /// <summary>
    /// The example's own settings, with the keys that SettingsHelper reads.
    /// </summary>
    public sealed class ExampleSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// An empty name is replaced by LoadSettings with a full path made from Default and
        /// FileExtension: with "txt" it becomes Default.txt in the working directory, as the tests
        /// check.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string DefaultFileName { get => (string)this[nameof(DefaultFileName)]; set => this[nameof(DefaultFileName)] = value; }

        [UserScopedSetting, DefaultSettingValue("txt")]
        public string FileExtension { get => (string)this[nameof(FileExtension)]; set => this[nameof(FileExtension)] = value; }

        /// <summary>
        /// The default text English is converted to the enum member of that name.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("English")]
        public Language Language { get => (Language)this[nameof(Language)]; set => this[nameof(Language)] = value; }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowSplashScreen { get => (bool)this[nameof(ShowSplashScreen)]; set => this[nameof(ShowSplashScreen)] = value; }

        [UserScopedSetting, DefaultSettingValue("3")]
        public int SplashScreenTime { get => (int)this[nameof(SplashScreenTime)]; set => this[nameof(SplashScreenTime)] = value; }
    }
}
