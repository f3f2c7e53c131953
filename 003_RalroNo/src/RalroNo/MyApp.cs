/*
 * Holds app-wide setup: where the app's data lives, checking and repairing the settings at
 * startup, start-with-Windows registration, UI language and a registry check for an installed
 * runtime. AppFolder is read from the registry on every access and feeds CheckConfig and the data
 * paths used elsewhere. CheckConfig fixes the four configured folders, saves the settings once if
 * any changed, then copies shipped files that are missing.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CoreLib.Helpers;

namespace RalroNo
{
    public static class MyApp
    {
        /// <summary>
        /// Registry key holding the Path value that AppFolder reads.
        /// </summary>
        private const string KEY_RALRONO = "HKEY_CURRENT_USER\\SOFTWARE\\CyraNia\\RalroNo";
        /// <summary>
        /// Per-user autorun list used by StartWithWindows.
        /// </summary>
        private const string KEY_AUTORUN = "HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Run";
        /// <summary>
        /// Checked in turn with the next key by CheckWebView2Installed, which looks for a version
        /// value under each.
        /// </summary>
        private const string KEY_WEBVIEW2_WIN_X86 = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\EdgeUpdate\\Clients\\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}";
        private const string KEY_WEBVIEW2_WIN_X64 = "HKEY_LOCAL_MACHINE\\SOFTWARE\\WOW6432Node\\Microsoft\\EdgeUpdate\\Clients\\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}";

        /// <summary>
        /// Each get reads the registry again; an empty or absent Path gives
        /// ApplicationData\RalroNoCloud. Path.Combine returns its second argument when that is
        /// rooted, so a full path stored in the registry replaces the ApplicationData prefix, while
        /// a relative one is placed under it.
        /// </summary>
        public static string AppFolder
        {
            get
            {
                string folder = null;

                using (RegistryHelper registry = new RegistryHelper())
                {
                    registry.KeyName = KEY_RALRONO;
                    folder = registry.ReadString("Path", "");
                }

                if (string.IsNullOrEmpty(folder))
                {
                    return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RalroNoCloud");
                }

                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), folder);
            }
        }

        /// <summary>
        /// With OneDrive on and its folder present, the data lives in OneDrive\RalroNo (where the
        /// launcher's UpdateOneDrive copies it); otherwise in AppFolder.
        /// </summary>
        public static string StorageFolder
        {
            get
            {
                string folder = Config.IsOneDriveEnabled ? CoreLib.OneDrive.OneDriveHelper.GetOneDriveFolder() : null;
                return !string.IsNullOrEmpty(folder) && Directory.Exists(folder) ? Path.Combine(folder, "RalroNo") : AppFolder;
            }
        }

        public static void CheckConfig()
        {
            string appFolder = AppFolder;
            string designerPath = Path.Combine(appFolder, "designer");
            string inputPath = Path.Combine(appFolder, "designer", "input");
            string outputPath = Path.Combine(appFolder, "designer", "output");
            string iniFile = Config.IniFileNameAndPath();
            bool changed = false;

            // With no settings file yet, all four paths are set to their defaults at once; the
            // checks below then only fix what is still empty or missing.
            if (!File.Exists(iniFile))
            {
                Config.ExePath = appFolder;
                Config.DesignerExePath = designerPath;
                Config.DesignerInputPath = inputPath;
                Config.DesignerOutputPath = outputPath;
                changed = true;
            }

            // ExePath is reset to the app folder when missing but, unlike the designer folders, is
            // never created here.
            if (string.IsNullOrEmpty(Config.ExePath) || !Directory.Exists(Config.ExePath))
            {
                Config.ExePath = appFolder;
                changed = true;
            }

            if (string.IsNullOrEmpty(Config.DesignerExePath) || !Directory.Exists(Config.DesignerExePath))
            {
                Config.DesignerExePath = designerPath;
                changed = true;
            }

            // Runs after the reset, so even the default designer folder exists before files are
            // copied into it below.
            if (!Directory.Exists(Config.DesignerExePath))
            {
                Directory.CreateDirectory(Config.DesignerExePath);
            }

            if (string.IsNullOrEmpty(Config.DesignerInputPath) || !Directory.Exists(Config.DesignerInputPath))
            {
                Config.DesignerInputPath = inputPath;
                changed = true;
            }

            if (!Directory.Exists(Config.DesignerInputPath))
            {
                Directory.CreateDirectory(Config.DesignerInputPath);
            }

            if (string.IsNullOrEmpty(Config.DesignerOutputPath) || !Directory.Exists(Config.DesignerOutputPath))
            {
                Config.DesignerOutputPath = outputPath;
                changed = true;
            }

            if (!Directory.Exists(Config.DesignerOutputPath))
            {
                Directory.CreateDirectory(Config.DesignerOutputPath);
            }

            // The settings are written once, and only when at least one path was changed.
            if (changed)
            {
                Config.SaveChanges();
            }

            // The data shipped beside the programs (report and order templates, the 3D view page
            // and its models folder) is copied into the data folder, and the designer folder (the
            // engine, its materials table, the frame shapes in oma) into Config.DesignerExePath,
            // where they are missing; files already there are kept.
            string exeFolder = Path.GetDirectoryName(Application.ExecutablePath);
            // Each pair is a source folder beside the executable and its destination; the designer
            // files go to the already repaired DesignerExePath.
            foreach (var (shippedData, targetFolder) in new[] { (Path.Combine(exeFolder, Constants.DATA_FOLDER), Path.Combine(appFolder, Constants.DATA_FOLDER)), (Path.Combine(exeFolder, "designer"), Config.DesignerExePath) })
            if (Directory.Exists(shippedData))
            {
                foreach (string file in Directory.GetFiles(shippedData, "*", SearchOption.AllDirectories))
                {
                    // Substring drops the source folder and its separator to keep the relative
                    // path, e.g. exeFolder\DATA_FOLDER\reports\a.xml lands at
                    // appFolder\DATA_FOLDER\reports\a.xml.
                    string target = Path.Combine(targetFolder, file.Substring(shippedData.Length + 1));
                    if (!File.Exists(target))
                    {
                        // Subfolders are created as needed; CreateDirectory does nothing when the
                        // folder already exists.
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        File.Copy(file, target);
                    }
                }
            }
        }

        /// <summary>
        /// True writes a RalroNo value pointing at dc.exe beside the running executable; false
        /// deletes that value. The early return still leaves through using, so the registry helper
        /// is disposed either way.
        /// </summary>
        public static void StartWithWindows(bool state)
        {
            using (RegistryHelper registry = new RegistryHelper())
            {
                registry.KeyName = KEY_AUTORUN;

                if (state)
                {
                    registry.WriteString("RalroNo", Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "dc.exe"));
                    return;
                }

                registry.DeleteValue("RalroNo");
            }
        }

        public static void SetLanguage()
        {
            // An empty Config.Culture falls back to the two-letter language of the OS installed UI
            // culture.
            string culture = Config.Culture;

            if (string.IsNullOrEmpty(culture))
            {
                culture = CultureInfo.InstalledUICulture.TwoLetterISOLanguageName;
            }

            try
            {
                // Only the calling thread's UI culture changes; an unknown culture name throws and
                // is ignored, leaving the previous culture in place.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Returns true if either key holds a non-empty pv value; the second key is read only when
        /// the first gives nothing.
        /// </summary>
        public static bool CheckWebView2Installed()
        {
            string version = string.Empty;

            using (RegistryHelper registry = new RegistryHelper())
            {
                registry.KeyName = KEY_WEBVIEW2_WIN_X86;
                version = registry.ReadString("pv", "");

                if (string.IsNullOrEmpty(version))
                {
                    registry.KeyName = KEY_WEBVIEW2_WIN_X64;
                    version = registry.ReadString("pv", "");
                }
            }

            return !string.IsNullOrEmpty(version);
        }
    }
}
