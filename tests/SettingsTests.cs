/*
 * Checks that Settings.SetSetting rewrites only the line of a key already in settings.ini and
 * leaves the file read-only. The test runs in a new temporary folder made the current directory,
 * then restores the old directory and deletes the folder.
 */
using System.IO;
using Xunit;

namespace w3InputSettingsPatcher.Tests
{
    public class SettingsTests
    {
        // Options -> Save writes each changed value with SetSetting into settings.ini in the
        // working directory.
        [Fact]
        public void SetSettingReplacesOnlyAnExistingKeyAndLocksTheFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string before = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(folder);
            try
            {
                File.WriteAllLines("settings.ini", new[] { "[InputSettingsFilePath]=C:\\", "[DefaultTab]=0", "[SetToReadOnly]=true" });

                Settings.SetSetting("[DefaultTab]", "2");
                // "[Missing]" has no line in the file, so the expected three lines show nothing is
                // appended for it.
                Settings.SetSetting("[Missing]", "1");

                Assert.Equal(new[] { "[InputSettingsFilePath]=C:\\", "[DefaultTab]=2", "[SetToReadOnly]=true" }, File.ReadAllLines("settings.ini"));
                Assert.True(new FileInfo("settings.ini").IsReadOnly);
            }
            finally
            {
                Directory.SetCurrentDirectory(before);
                // The path is full because the old directory is back. The read-only flag is
                // cleared first, or Directory.Delete can fail on the locked file.
                new FileInfo(Path.Combine(folder, "settings.ini")).IsReadOnly = false;
                Directory.Delete(folder, true);
            }
        }
    }
}
