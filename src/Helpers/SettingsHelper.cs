using System;
using System.Configuration;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace CommonResources.Helpers
{
    /// <summary>
    /// Every member takes the settings object untyped and reads it by key. A missing key throws
    /// SettingsPropertyNotFoundException, and a value of the wrong type throws InvalidCastException
    /// when cast.
    /// </summary>
    public static class SettingsHelper
    {
        // Set the default file name in settings if it is empty.
        public static void SetPathToDefaultFileIfEmpty(ApplicationSettingsBase settings, string defaultFileName)
        {
            // A null or non-string value is treated like an empty one and gets overwritten.
            if (settings["DefaultFileName"] is not string defaultPath || string.IsNullOrEmpty(defaultPath))
            {
                // The path is resolved against the current working directory, so "Default.txt" run
                // from C:\Work becomes C:\Work\Default.txt.
                settings["DefaultFileName"] = Path.GetFullPath(defaultFileName);
                // Settings are saved only when the value actually changed.
                settings.Save(); // Persist the changes
            }
        }

        // Displays the splash screen and closes it after a set time.
        public static void ShowSplashScreen(ApplicationSettingsBase settings)
        {
            var defaultSplashScreen = Helper.GetStandardSplashScreen();
            ShowSplashScreen(settings, defaultSplashScreen);
        }

        // The splash screen is shown for the amount of time specified in the settings.
        public static void ShowSplashScreen(ApplicationSettingsBase settings, SplashScreen splashScreen)
        {
            bool showSplash = (bool)settings["ShowSplashScreen"];
            if (showSplash)
            {
                // With autoClose off, the splash stays up until Close is called below.
                splashScreen.Show(autoClose: false, topMost: true);

                int splashDuration = (int)settings["SplashScreenTime"];
                // This blocks the calling thread for the whole duration; 3 in settings means 3000
                // ms.
                Thread.Sleep(splashDuration * 1000);

                // TimeSpan.Zero closes the splash at once, with no fade.
                splashScreen.Close(TimeSpan.Zero);
            }
        }

        public static void ShowSplashScreen(ApplicationSettingsBase settings, Type type, object[] param = null)
        {
            var defaultSplashScreen = Helper.GetStandardSplashScreen();
            ShowSplashScreen(settings, defaultSplashScreen, type, param);
        }

        public static void ShowSplashScreen(ApplicationSettingsBase settings, SplashScreen splashScreen, Type type, object[] param = null)
        {
            // The type is checked before anything is shown, so a bad type never leaves a splash on
            // screen.
            if (!typeof(Window).IsAssignableFrom(type))
            {
                throw new ArgumentException("The provided type must be of type Window or a subclass of Window.", nameof(type));
            }

            bool showSplash = (bool)settings["ShowSplashScreen"];

            if (showSplash)
            {
                // Show the splash screen immediately
                splashScreen.Show(autoClose: false, topMost: true);

                // Run initialization in a background thread
                Window window = null;
                // WPF windows must be created on the UI thread, so this worker only hands the
                // construction to the dispatcher.
                var actionTask = Task.Run(() =>
                {
                    // Instantiate the Window on the UI thread
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        // A null param makes Activator use the parameterless constructor.
                        window = (Window)Activator.CreateInstance(type, param);
                    });
                });

                // Wait for both the action and the splash duration
                _ = Task.Run(async () =>
                {
                    int duration = (int)settings["SplashScreenTime"];
                    // The splash stays up at least the configured seconds, and longer if the
                    // window's constructor is slower; a constructor that throws still ends the wait.
                    await Task.WhenAll(actionTask.ContinueWith(_ => { }), Task.Delay(duration * 1000));

                    // Close the splash screen and show the window on the UI thread, or rethrow the
                    // constructor's exception there, where the application's handler sees it.
                    _ = Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        splashScreen.Close(TimeSpan.Zero);
                        actionTask.GetAwaiter().GetResult();
                        // This method returns before the window exists, so callers get no
                        // reference to it.
                        window.Show();
                    }));
                });

            }
            else
            {
                // If splash screen is disabled, initialize and show the window directly on the UI thread
                var window = (Window)Activator.CreateInstance(type, param);
                window.Show();
            }
        }



        public static void LoadSettings(ApplicationSettingsBase settings)
        {
            string fileExtension = (string)settings["FileExtension"];
            // The extension must not start with a dot: "txt" gives "Default.txt", but ".txt" gives
            // "Default..txt".
            string defaultFileName = "Default." + fileExtension;

            LangResources.ResourceWrapper.SetCulture((LangResources.Language)(settings["Language"]));

            // Ensure default file path is set correctly
            SetPathToDefaultFileIfEmpty(settings, defaultFileName);
        }
    }
}
