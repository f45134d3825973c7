/*
 * Starts a WPF application whose Startup handler loads the example settings and registers text-box
 * focus handlers. It then shows the splash screen, handing it the About window type along with a
 * KeyCheck and the program's title, description and assembly version.
 */
using System;
using System.Reflection;
using System.Windows;
using CommonResources;
using CommonResources.Controls;
using CommonResources.Helpers;
using Ekc;

namespace Example
{
    public static class Program
    {
        /// <summary>
        /// WPF needs the main thread to be single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            var app = new Application();
            // Startup is raised from inside Run, so this handler runs on the UI thread before any
            // window exists.
            app.Startup += (sender, e) =>
            {
                var settings = new ExampleSettings();
                // Loading first sets the culture from the Language setting before any window is
                // built.
                SettingsHelper.LoadSettings(settings);
                TextBoxFocusHelper.RegisterFocusHandlers();

                var info = new ApplicationInfo
                {
                    Title = "Example",
                    Description = "Shows how a program uses CommonResources.",
                    Version = Assembly.GetExecutingAssembly().GetName().Version
                };
                // The standard splash screen shows first; the About window opens after it.
                SettingsHelper.ShowSplashScreen(settings, typeof(AboutWnd), new object[] { new KeyCheck(), info });
            };
            // Run blocks until the application shuts down.
            app.Run();
        }
    }
}
