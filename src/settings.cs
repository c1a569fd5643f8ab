/*
 * Loads three options from a settings.ini of "[key]=value" lines into static fields, creating the
 * file with default values when it is absent, and rewrites the value of one key in place.
 * UpdateSettings calls GetSetting once per option, and each call reads the whole file again.
 * SetSetting clears the file's read-only flag before writing and sets it again afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using MahApps.Metro.Controls;

namespace w3InputSettingsPatcher
{
    public static class Settings
    {
        //[option]=[value]
        //FilePath will be null if invalid
        public static string optionInputsPointer;
        public static int optionDefaultTab;
        public static bool optionSetReadOnly;

        public static void UpdateSettings()
        {
            // Holds null when the key is missing or its value does not name an existing file.
            optionInputsPointer = GetSetting("[InputSettingsFilePath]");
            optionDefaultTab = int.Parse(GetSetting("[DefaultTab]"));
            optionSetReadOnly = bool.Parse(GetSetting("[SetToReadOnly]"));
        }
        private static string GetSetting(string set)
        {
            string returnValue = null;
            string settingsIniPath = "settings.ini";

            try
            {
                //Generat settings.ini if doesn't exist
                if (!File.Exists(settingsIniPath))
                {
                    string[] defdata = {
                        "[InputSettingsFilePath]=C:\\",
                        "[DefaultTab]=0",
                        "[SetToReadOnly]=true"
                    };
                    File.WriteAllLines(settingsIniPath, defdata);
                }

                //Search data from settings.ini
                string[] settingsData = File.ReadAllLines(settingsIniPath);
                foreach (string s in settingsData)
                {
                    // Matching is by prefix with no break, so the last matching line wins; for
                    // "[DefaultTab]=0", Substring(12 + 1) skips the key and the '=' and yields
                    // "0".
                    if (s.StartsWith(set))
                    {
                        returnValue = s.Substring(set.Length + 1);
                    }
                }

                //Check if InputSettingsFile path is valid
                if (set == "[InputSettingsFilePath]" && !File.Exists(returnValue))
                {
                    // File.Exists(null) is false, so a missing path key also ends up null here.
                    returnValue = null;
                }

                return returnValue;
            }
            catch
            {
                MessageBox.Show("Couldn't find or generate settings.ini", "Fatal Error", MessageBoxButton.OK, MessageBoxImage.Error);
                // The app cannot run without its settings, so it ends here instead of failing
                // later in UpdateSettings on the null value.
                Environment.Exit(1);
                // Environment.Exit does not return, but the compiler still requires a return on
                // this path.
                return null;
            }

        }

        public static void SetSetting(string set, string value)
        {
            List<string> dataRaw = new List<string>();
            string settingsIniPath = "settings.ini";
            FileInfo fileInfo = new FileInfo(settingsIniPath);
            // The read-only flag is cleared so that WriteAllLines below can overwrite the file.
            fileInfo.IsReadOnly = false;

            //Loop each line
            foreach (string s in File.ReadAllLines(settingsIniPath))
            {
                // Every line that starts with the key is replaced, and a key not already in the
                // file is not appended.
                if (s.StartsWith(set))
                {
                    dataRaw.Add($"{set}={value}");
                }
                else
                {
                    dataRaw.Add(s);
                }
            }
            File.WriteAllLines(settingsIniPath, dataRaw);
            fileInfo.IsReadOnly = true;
        }
    }
}
