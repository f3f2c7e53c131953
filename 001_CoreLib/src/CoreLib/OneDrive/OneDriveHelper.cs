/*
 * Reads the current user's OneDrive folder, account email and cloud-files flag from the registry
 * through RegistryHelper, passing an empty string or false as the default. It also reads or
 * rewrites the placeholders setting in the personal account's global.ini under the local
 * application data folder. Each registry reader creates its own helper, sets the key and reads a
 * single value. FilesOnDemand parses the ini file line by line as "name = value" pairs. Its getter
 * reports whether any matching line's value is true, and its setter rewrites matching lines and
 * saves the file back.
 */
using CoreLib.Helpers;
using System;
using System.Linq;
using System.Text;

namespace CoreLib.OneDrive
{
    public static class OneDriveHelper
    {
        /// <summary>
        /// A relative path that is joined to the local application data folder to reach the
        /// settings file.
        /// </summary>
        private const string GLOBAL_FILENAME_AND_PATH = @"Microsoft\OneDrive\settings\Personal\global.ini";
        private const string PLACE_HOLDERS_ENABLED_USER_SETTING_TRIBIT = "PlaceholdersEnabledUserSettingTribit";
        private const string BOOLEAN_TRUE_TEXT = "true";
        private const string BOOLEAN_FALSE_TEXT = "false";

        public static string GetOneDriveFolder()
        {
            using (RegistryHelper registryHelper = new RegistryHelper())
            {
                registryHelper.KeyName = @"HKEY_CURRENT_USER\SOFTWARE\Microsoft\OneDrive";
                return registryHelper.ReadString("UserFolder", "");
            }
        }

        public static string GetOneDriveUserEmail()
        {
            using (RegistryHelper registryHelper = new RegistryHelper())
            {
                registryHelper.KeyName = @"HKEY_CURRENT_USER\SOFTWARE\Microsoft\OneDrive";
                return registryHelper.ReadString("UserEmail", "");
            }
        }

        public static bool GetOneDriveFilesOnDemand()
        {
            using (RegistryHelper registryHelper = new RegistryHelper())
            {
                registryHelper.KeyName = @"Computer\HKEY_CURRENT_USER\Software\Microsoft\OneDrive\Accounts\Personal";
                return registryHelper.ReadBool("LastKnownCloudFilesEnabled", false);
            }
        }

        public static bool FilesOnDemand
        {
            get
            {
                string globalFile = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), GLOBAL_FILENAME_AND_PATH);
                if (System.IO.File.Exists(globalFile))
                {
                    // The file is read as UTF-16 (Encoding.Unicode), and the setter writes it back
                    // with the same encoding.
                    string content = System.IO.File.ReadAllText(globalFile, Encoding.Unicode);
                    if (!string.IsNullOrEmpty(content))
                    {
                        // Splitting on all three line-break forms and dropping empty entries
                        // removes blank lines, so the setter's rewrite drops them as well.
                        string[] lines = content.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                        if (lines != null)
                        {
                            for (int i = 0; i < lines.Length; i++)
                            {
                                if (!string.IsNullOrWhiteSpace(lines[i]))
                                {
                                    // Splits on '=' into name and value; e.g.
                                    // "PlaceholdersEnabledUserSettingTribit = true" gives the name
                                    // and " true", and both are trimmed before they are compared.
                                    string[] sections = lines[i].Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                                    // The name matches case-insensitively, but the value must be
                                    // exactly "true" in lower case.
                                    if ((sections != null) && (sections[0].Trim().Equals(PLACE_HOLDERS_ENABLED_USER_SETTING_TRIBIT, StringComparison.InvariantCultureIgnoreCase)))
                                    {
                                        if (sections[1].Trim().Equals(BOOLEAN_TRUE_TEXT))
                                        {
                                            // Returns at the first matching line set to true; a
                                            // matching line with any other value leaves the loop
                                            // searching the later lines.
                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // A missing or empty file, or one with no matching line set to true, reads as
                // false.
                return false;
            }

            set
            {
                string globalFile = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), GLOBAL_FILENAME_AND_PATH);
                // When the file is missing or empty, nothing is created or written, so setting the
                // property has no effect.
                if (System.IO.File.Exists(globalFile))
                {
                    string content = System.IO.File.ReadAllText(globalFile, Encoding.Unicode);
                    if (!string.IsNullOrEmpty(content))
                    {
                        string[] lines = content.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                        if (lines != null)
                        {
                            for (int i = 0; i < lines.Length; i++)
                            {
                                if (!string.IsNullOrWhiteSpace(lines[i]))
                                {
                                    string[] sections = lines[i].Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                                    if ((sections != null) && (sections[0].Trim().Equals(PLACE_HOLDERS_ENABLED_USER_SETTING_TRIBIT, StringComparison.InvariantCultureIgnoreCase)))
                                    {
                                        // Each matching line is replaced in place by a normalized
                                        // "name = value" line, and all other lines are kept as
                                        // they were.
                                        if (value)
                                        {
                                            lines[i] = $"{PLACE_HOLDERS_ENABLED_USER_SETTING_TRIBIT} = {BOOLEAN_TRUE_TEXT}";
                                        }
                                        else
                                        {
                                            lines[i] = $"{PLACE_HOLDERS_ENABLED_USER_SETTING_TRIBIT} = {BOOLEAN_FALSE_TEXT}";
                                        }
                                    }
                                }
                            }
                        }

                        // The file is written back even when no line matched, rejoined with
                        // Environment.NewLine, so its line endings become the platform's.
                        System.IO.File.WriteAllText(globalFile, string.Join(Environment.NewLine, lines), Encoding.Unicode);
                    }
                }
            }
        }
    }
}
