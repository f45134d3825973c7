/*
 * Checks SettingsHelper.LoadSettings. The thread culture must follow the Language setting. An
 * empty DefaultFileName must become Default plus the extension, and a name that is already set
 * must be kept.
 */
using System.Globalization;
using System.IO;
using CommonResources.Helpers;
using Example;
using LangResources;
using Xunit;

namespace CommonResources.Tests
{
    public class SettingsHelperTests
    {
        [Fact]
        public void LoadSettings_SetsLanguageCultureAndFillsEmptyDefaultFile()
        {
            // German is used so that the expected culture differs from en-US.
            var settings = new ExampleSettings { DefaultFileName = "", FileExtension = "txt", Language = Language.German };

            SettingsHelper.LoadSettings(settings);

            Assert.Equal("de-DE", CultureInfo.CurrentCulture.Name);
            Assert.Equal("de-DE", CultureInfo.CurrentUICulture.Name);
            // GetFullPath resolves against the current directory, so the expected path depends on
            // where the tests run.
            Assert.Equal(Path.GetFullPath("Default.txt"), settings.DefaultFileName);
        }

        [Fact]
        public void LoadSettings_KeepsDefaultFileThatIsSet()
        {
            string kept = Path.Combine(Path.GetTempPath(), "kept.txt");
            // English is expected to give en-US, and the set name must come back unchanged.
            var settings = new ExampleSettings { DefaultFileName = kept, FileExtension = "txt", Language = Language.English };

            SettingsHelper.LoadSettings(settings);

            Assert.Equal("en-US", CultureInfo.CurrentCulture.Name);
            Assert.Equal(kept, settings.DefaultFileName);
        }
    }
}
