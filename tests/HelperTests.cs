/*
 * Checks Helper.ShowHelpDialog in two cases. A missing path must return false. An existing file
 * must be started, which a shell script proves by creating a marker file when it runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using CommonResources.Helpers;
using Xunit;

namespace CommonResources.Tests
{
    public class HelperTests
    {
        [Fact]
        public void ShowHelpDialog_MissingFile_ReturnsFalse()
        {
            // A fresh GUID name means the file cannot exist.
            Assert.False(Helper.ShowHelpDialog(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".chm")));
        }

        [Fact]
        public void ShowHelpDialog_StartsExistingFile()
        {
            // An executable help file that leaves a mark when it is started.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            string help = Path.Combine(dir, "help.sh");
            string marker = Path.Combine(dir, "opened");
            File.WriteAllText(help, "#!/bin/sh\ntouch '" + marker + "'\n");
            // The script must be executable to be started, so the test needs a Unix shell and
            // chmod.
            Process.Start("chmod", "+x '" + help + "'").WaitForExit();

            Assert.True(Helper.ShowHelpDialog(help));

            // The start does not wait for the script, so this polls up to 100 times at 100 ms,
            // about 10 seconds.
            for (int i = 0; i < 100 && !File.Exists(marker); i++)
                Thread.Sleep(100);
            Assert.True(File.Exists(marker));
        }
    }
}
