/*
 * Resolves the program's data folders and keeps its configuration and per-user registry entries in
 * order. AppFolder reads a folder name from the registry, StorageFolder prefers OneDrive when
 * Config enables it, CheckConfig fills in and creates the designer folders stored in Config and
 * saves once if anything changed, StartWithWindows adds or removes a Run key value, and
 * SetLanguage sets the current thread's UI culture.
 */
using CoreLib.Helpers;
using CoreLib.OneDrive;
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace RalroNo
{
    public static class MyApp
    {
        /// <summary>
        /// Per-user key whose "Path" value AppFolder reads on every access; nothing is cached.
        /// </summary>
        private const string KEY_RALRONO = @"HKEY_CURRENT_USER\SOFTWARE\CyraNia\RalroNo";
        /// <summary>
        /// Windows starts each command listed under this Run key when the user logs on.
        /// </summary>
        private const string AUTO_RUN = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// Gets the application folder.
        /// </summary>
        public static string AppFolder
        {
            get
            {
                string folder = null;
                using (RegistryHelper reg = new RegistryHelper())
                {
                    reg.KeyName = KEY_RALRONO;
                    folder = reg.ReadString("Path", "");
                }
                // A missing or empty "Path" gives AppData\RalroNo. Otherwise the value is
                // combined with AppData: "DC2" gives AppData\DC2, and a rooted "D:\Data" is
                // returned unchanged by Path.Combine.
                if (string.IsNullOrEmpty(folder))
                {
                    return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RalroNo");
                }
                else
                {
                    return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), folder);
                }
            }
        }

        /// <summary>
        /// Gets the app working folder.
        /// </summary>
        public static string StorageFolder
        {
            // OneDrive is used only when enabled and its folder exists. Otherwise AppFolder is
            // used. The OneDrive branch always appends "RalroNo" and ignores the registry
            // "Path".
            get
            {
                if (Config.IsOneDriveEnabled)
                {
                    // Get OneDrive folder
                    string folder = OneDriveHelper.GetOneDriveFolder();
                    if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
                    {
                        return Path.Combine(folder, "RalroNo");
                    }
                    else
                    {
                        return AppFolder;
                    }
                }
                else
                {
                    return AppFolder;
                }
            }
        }

        public static void CheckConfig()
        {
            // All four defaults derive from AppFolder, not StorageFolder, and each AppFolder call
            // reads the registry again.
            string appPath = AppFolder;
            string designerPath = Path.Combine(AppFolder, "designer");
            string designerInputPath = Path.Combine(AppFolder, "designer", "input");
            string designerOutputPath = Path.Combine(AppFolder, "designer", "output");
            string dcConfig = Config.IniFileNameAndPath();
            bool save = false;

            // Without an ini file all four paths get defaults and a save is queued; the checks
            // below still run afterwards.
            if (!File.Exists(dcConfig))
            {
                Config.ExePath = AppFolder;
                Config.DesignerExePath = designerPath;
                Config.DesignerInputPath = designerInputPath;
                Config.DesignerOutputPath = designerOutputPath;
                save = true;
            }

            // ExePath is replaced only when empty or missing on disk; unlike the designer folders,
            // it is not created.
            if (string.IsNullOrEmpty(Config.ExePath) || !Directory.Exists(Config.ExePath))
            {
                Config.ExePath = appPath;
                save = true;
            }

            // Each designer path follows the same two steps: a stale value is replaced by its
            // default, then the folder is created if it still does not exist. For example, an
            // input path on a removed drive becomes AppFolder\designer\input and that folder is
            // created.
            if (string.IsNullOrEmpty(Config.DesignerExePath) || !Directory.Exists(Config.DesignerExePath))
            {
                Config.DesignerExePath = designerPath;
                save = true;
            }
            if (!Directory.Exists(Config.DesignerExePath))
            {
                Directory.CreateDirectory(Config.DesignerExePath);
            }

            if (string.IsNullOrEmpty(Config.DesignerInputPath) || !Directory.Exists(Config.DesignerInputPath))
            {
                Config.DesignerInputPath = designerInputPath;
                save = true;
            }
            if (!Directory.Exists(Config.DesignerInputPath))
            {
                Directory.CreateDirectory(Config.DesignerInputPath);
            }

            if (string.IsNullOrEmpty(Config.DesignerOutputPath) || !Directory.Exists(Config.DesignerOutputPath))
            {
                Config.DesignerOutputPath = designerOutputPath;
                save = true;
            }
            if (!Directory.Exists(Config.DesignerOutputPath))
            {
                Directory.CreateDirectory(Config.DesignerOutputPath);
            }

            // Config is written only when a value was replaced; creating folders alone does not
            // trigger a save.
            if (save)
            {
                Config.SaveChanges();
            }
        }

        /// <summary>
        /// Run the program on Start Up.
        /// </summary>
        /// <param name="state">True to run program on Start Up; otherwise false.</param>
        public static void StartWithWindows(bool state)
        {
            using (RegistryHelper reg = new RegistryHelper())
            {
                reg.KeyName = AUTO_RUN;
                if (state)
                {
                    // The command is dc.exe in the running executable's folder, not the running
                    // executable itself.
                    reg.WriteString("RalroNo", Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "dc.exe"));
                }
                else
                {
                    reg.DeleteValue("RalroNo");
                }
            }
        }

        public static void SetLanguage()
        {
            // Set last language
            string culture = Config.Culture;
            // With no saved culture, the installed UI language's two-letter code, such as "fr", is
            // used.
            if (string.IsNullOrEmpty(culture))
            {
                // Get current culture
                culture = CultureInfo.InstalledUICulture.TwoLetterISOLanguageName;
            }
            try
            {
                // An unknown culture name throws CultureNotFoundException, which is swallowed,
                // leaving the UI culture unchanged; only the calling thread is affected, so this
                // has to run on the UI thread before any Resources caption is read.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            }
            catch
            {
            }
        }
    }
}
