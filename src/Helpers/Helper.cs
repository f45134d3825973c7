/*
 * Static WPF helpers for startup and shell tasks: they build the splash screen from an embedded
 * image, apply the current culture to an element, find the executing assembly's folder, launch a
 * help file and reset the menu drop alignment.
 */
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;

namespace CommonResources.Helpers
{

    public sealed class Helper
    {


        /// <summary>
        /// The image is loaded as a resource of the executing assembly, so it must be embedded
        /// under Resources/Splash Screen.png.
        /// </summary>
        public static SplashScreen GetStandardSplashScreen() => new SplashScreen(Assembly.GetExecutingAssembly(), "Resources/Splash Screen.png");

        public static void SetCurrentLanguage(FrameworkElement fe)
        {
            // Without this, WPF formats bound values using en-US whatever the user's culture is.
            fe.Language = XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.Name);
        }

        public static string GetExecutionPath()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        public static bool ShowHelpDialog(string path)
        {
            // Returns false without starting anything when the file is missing.
            if (!File.Exists(path)) return false;

            using Process helpProcess = new();
            helpProcess.StartInfo.FileName = path;
            helpProcess.Start();

            return true;
        }

        public static void CorrectMenuDropAlignment()
        {
            if (SystemParameters.MenuDropAlignment)
            {
                // When menus are set to drop right-aligned, the private static field behind
                // SystemParameters.MenuDropAlignment is set to false through reflection, so menus
                // open left-aligned.
                FieldInfo field = typeof(SystemParameters).GetField("_menuDropAlignment", BindingFlags.NonPublic | BindingFlags.Static);
                field.SetValue(null, false);
            }
        }

    }

}
