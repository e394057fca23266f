/*
 * Builds a list of launchable apps from the Start Menu .lnk files in the per-user and all-users
 * Programs folders plus installed store apps, and launches a chosen target through the shell.
 * Shortcut icons are extracted once and cached as PNG files under a per-user storage folder.
 * GetAppShortcuts returns an empty array unless the instance was constructed active.
 * SaveShortcutsToStorage forces it active for one call and writes the result as JSON. Store apps
 * become "explorer.exe shell:appsFolder\<id>" targets, which Launch splits back into a program and
 * its arguments.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using IWshRuntimeLibrary;
using ManagedShell.UWPInterop;
using Newtonsoft.Json;
using NativeServices;
using NativeServices.Communication;
using NativeServices.Communication.Pipes;
using File = System.IO.File;

namespace NativeCode
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class AppService : IAppService
    {
        /// <summary>
        /// One logger shared by every instance.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger("WinSystemUI");

        /// <summary>
        /// Static, so each constructor call replaces the client that all instances see.
        /// </summary>
        private static CommunicationService _client;
        private const string SERVICE_PIPE = "SpacetopCommandPipe";
        /// <summary>
        /// Gates GetAppShortcuts; SaveShortcutsToStorage overrides it for a single call.
        /// </summary>
        private bool _isActive;

        public AppService(bool isActive)
        {
            _client = new CommunicationService(SERVICE_PIPE);
            _isActive = isActive;
        }

        public void Launch(string targetPath)
        {
            _log.Info("Launching: " + targetPath);
            string fileName;
            string args = "";
            // Only targets with the store-app prefix are split, at the first space only, so
            // "explorer.exe shell:appsFolder\X Y" gives "explorer.exe" and "shell:appsFolder\X Y";
            // any other path, spaces included, is passed whole as the file name with no arguments.
            if (targetPath.StartsWith("explorer.exe "))
            {
                var parts = targetPath.Split(new char[] { ' ' }, 2);
                fileName = parts[0];
                args = parts[1];
            }
            else
            {
                fileName = targetPath;
            }

            // With UseShellExecute the shell resolves the file name, so a bare "explorer.exe" or a
            // non-executable target such as a document can be opened.
            var processStartInfo = new ProcessStartInfo
            {
                FileName = fileName,
                Arguments = args,
                UseShellExecute = true
            };

            var process = new Process
            {
                StartInfo = processStartInfo
            };
            // A target that cannot be started makes Start throw, and the exception reaches the
            // caller.
            process.Start();
        }

        /// <summary>
        /// Plain data holder; its property names become the JSON keys written by
        /// SaveShortcutsToStorage.
        /// </summary>
        [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
        [System.Runtime.InteropServices.ComVisible(true)]
        public class AppShortcut : IAppShortcut
        {
            public string Name { get; set; }
            public string Target { get; set; }
            public string IconPath { get; set; }
            public string Arguments { get; set; }
        }

        public IAppShortcut[] GetAppShortcuts()
        {
            _log.Info("Getting app shortcuts");

            // Returns before any disk or COM access, so an inactive instance creates no folders or
            // icons.
            if (!_isActive)
            {
                _log.Info("AppService is not active");
                return [];
            }

            // Resolved once here and reused for every shortcut's icon.
            var storageFolder = GetStorageFolder();

            // Any exception on one shortcut is only logged; that shortcut still yields an entry
            // with whatever fields were set before the failure, unless its target was not read.
            var appShortcutsWithIcons = GetAllShortcutsPaths()
                .Select((string path) =>
                {
                    var shortcutName = "";
                    var shortcutTarget = "";
                    var iconPath = "";
                    var shortcutArguments = "";

                    try
                    {
                        // A shortcut whose target is empty is dropped from the list.
                        if (!GetLnkTargetPath(path, out shortcutTarget, out shortcutName, out shortcutArguments))
                        {
                            _log.Warn("Failed to get target path for shortcut: " + path);
                            return null;
                        }

                        // Yields an empty icon path for targets that are not existing files, such
                        // as folders or URLs.
                        iconPath = ExtractIconFile(shortcutName, shortcutTarget, storageFolder);
                    }
                    catch (Exception e)
                    {
                        _log.Error("Error processing shortcut ", e);
                        if (String.IsNullOrEmpty(shortcutTarget))
                        {
                            return null;
                        }
                    }

                    return new AppShortcut
                    {
                        Name = shortcutName,
                        Target = shortcutTarget,
                        IconPath = iconPath,
                        Arguments = shortcutArguments
                    };
                })
                .Where(shortcut => shortcut != null)
                .ToList();

            // Store apps follow the .lnk shortcuts; nothing removes duplicates between the two
            // lists or between the two Start Menu folders.
            appShortcutsWithIcons.AddRange(GetStoreAppsAndIcons());

            var i = 0;
            // Copied into an array of the interface type, which is what the COM-visible method
            // returns.
            var appShortcutsArray = new IAppShortcut[appShortcutsWithIcons.Count];
            foreach (var appShortcut in appShortcutsWithIcons)
            {
                appShortcutsArray[i] = appShortcut;
                i += 1;
            }
            return appShortcutsArray;
        }

        private static List<AppShortcut> GetStoreAppsAndIcons()
        {
            _log.Info("Getting store apps and icons");
            var storageFolder = GetStorageFolder();
            var appShortcutsWithIcons = new List<AppShortcut>();
            // Apps are fetched before the list is copied; without this the copy may not reflect
            // installed apps.
            StoreAppHelper.AppList.FetchApps();
            var store = StoreAppHelper.AppList.ToList();

            // Store entries use the app's own LargeIconPath, but the Icons directory is still
            // ensured here.
            var iconsDirectory = Path.Combine(storageFolder, "Icons");

            if (!Directory.Exists(iconsDirectory))
            {
                _log.Info("Creating icons directory: " + iconsDirectory);
                Directory.CreateDirectory(iconsDirectory);
            }

            foreach (var storeApp in store)
            {
                try
                {
                    // Same prefix that Launch checks for when it splits a target into program and
                    // arguments.
                    var path = "explorer.exe shell:appsFolder\\" + storeApp.AppUserModelId;

                    var appShortcut = new AppShortcut
                    {
                        Name = storeApp.DisplayName,
                        Target = path,
                        IconPath = storeApp.LargeIconPath,
                        Arguments = ""
                    };

                    // An app with no display name is listed under its AppUserModelId instead.
                    if (String.IsNullOrEmpty(storeApp.DisplayName))
                    {
                        appShortcut.Name = storeApp.AppUserModelId;
                    }
                    appShortcutsWithIcons.Add(appShortcut);
                }
                catch (Exception e)
                {
                    _log.Error("Error processing store app: " + storeApp.DisplayName, e);
                }
            }
            _log.Info("Returning store apps and icons");
            return appShortcutsWithIcons;
        }

        public string ExtractIconFile(string shortcutName, string shortcutTarget, string storageFolder)
        {
            // Missing targets get no icon and leave the cache untouched.
            if (!File.Exists(shortcutTarget))
            {
                return string.Empty;
            }

            var iconsDirectory = Path.Combine(storageFolder, "Icons");

            if (!Directory.Exists(iconsDirectory))
            {
                _log.Info("Creating icons directory: " + iconsDirectory);
                Directory.CreateDirectory(iconsDirectory);
            }

            // Icons are cached by shortcut name: "Notepad" maps to Icons\Notepad.png. Two
            // shortcuts with the same name share one file.
            var iconPath = Path.Combine(iconsDirectory, shortcutName + ".png");

            // A cached file is returned as is, so an icon that later changes is not refreshed.
            if (File.Exists(iconPath))
            {
                return iconPath;
            }

            // Takes the icon the shell associates with the target file.
            using var icon = System.Drawing.Icon.ExtractAssociatedIcon(shortcutTarget);

            if (icon == null)
            {
                return string.Empty;
            }

            using Bitmap bmp = icon.ToBitmap();
            _log.Info("Saving icon to: " + iconPath);
            // Converting to a bitmap first allows saving as PNG instead of the .ico format.
            bmp.Save(iconPath, ImageFormat.Png);

            return iconPath;
        }

        /// <summary>
        /// Creates the folder on every call where it is missing, so callers can write into it right
        /// away.
        /// </summary>
        public static string GetStorageFolder()
        {
            // LocalApplicationData is AppData\Local, so going up one level and into LocalLow gives
            // AppData\LocalLow\Melvodex\temp.
            var path = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "..", // Add a relative directory path going up one level
                "LocalLow",
                "Melvodex",
                "temp"
            );

            // Ensure the directory exists
            if (!Directory.Exists(path))
            {
                // CreateDirectory also creates any missing parent folders along the path.
                Directory.CreateDirectory(path);
            }

            return path;
        }

        private static List<string> GetAllShortcutsPaths()
        {
            // Per-user Start Menu programs, searched recursively together with the all-users
            // folder below; if either folder is missing, GetFiles throws and GetAppShortcuts
            // fails.
            var appDataProgram = Environment.GetFolderPath(Environment.SpecialFolder.Programs);

            var startProgramMenu = Environment.GetFolderPath(Environment.SpecialFolder.CommonPrograms);

            var shortcutsUser = Directory.GetFiles(appDataProgram, "*.lnk", SearchOption.AllDirectories)
                .ToList();

            var shortcutsSystem = Directory.GetFiles(startProgramMenu, "*.lnk", SearchOption.AllDirectories)
                .ToList();

            // User shortcuts come first in the result, then the system ones.
            shortcutsUser.AddRange(shortcutsSystem);

            return shortcutsUser;
        }

        /// <summary>
        /// Get target path from .lnk file
        /// </summary>
        /// <param name="lnkFilePath">lnk path</param>
        /// <returns>false if the shortcut has no target path</returns>
        private bool GetLnkTargetPath(string lnkFilePath, out string target, out string name, out string arguments)
        {

            // The created COM object is cast to WshShell and used only to read the .lnk file.
            var correctPath = true;

            //create object of windows script runtime.
            WshShell shell = (WshShell)Activator.CreateInstance(
                System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(
                    new Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8")));

            //get the shortcut object of current .lnk file.
            var shortcut = (IWshShortcut)shell.CreateShortcut(lnkFilePath);

            //get the target path of lnk file
            target = shortcut.TargetPath;
            // Arguments are read even when the target turns out to be empty.
            arguments = shortcut.Arguments;

            if (String.IsNullOrEmpty(target))
            {
                correctPath = false;
                name = "";
            }
            else
            {
                // The name comes from the .lnk file, not the target: "Visual Studio Code.lnk"
                // gives "Visual Studio Code". It is then sanitized because it becomes the icon's
                // file name.
                name = Path.GetFileNameWithoutExtension(lnkFilePath);
                name = RemoveInvalidPathCharacters(name);
            }

            return correctPath;
        }

        private static string RemoveInvalidPathCharacters(string path)
        {
            // Both character sets are combined; a character in both is just removed twice, which
            // changes nothing.
            var invalidChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());

            foreach (var c in invalidChars)
            {
                path = path.Replace(c.ToString(), "");
            }

            return path;
        }

        private static bool ContainsIllegalCharacters(string path)
        {
            var invalidChars = Path.GetInvalidPathChars();

            foreach (var c in invalidChars)
            {
                // Only invalid path characters are checked, not the wider set of invalid file-name
                // characters.
                if (path.Contains(c))
                {
                    return true;
                }
            }

            return false;
        }

        public void SaveShortcutsToStorage()
        {
            // The finally block restores the saved state even if GetAppShortcuts throws; that
            // exception still propagates, while serialization and write errors below are only
            // logged.
            var initialActiveState = _isActive;
            _isActive = true;
            IAppShortcut[] appShortcuts;
            try
            {
                appShortcuts = GetAppShortcuts();
            }
            finally
            {
                _isActive = initialActiveState;
            }

            var storageFolder = GetStorageFolder();
            var filePath = Path.Combine(storageFolder, "shortcuts.json");

            try
            {
                var shortcutsJson = JsonConvert.SerializeObject(appShortcuts, Formatting.Indented);
                // Overwrites any earlier shortcuts.json in full.
                File.WriteAllText(filePath, shortcutsJson);
            }
            catch (Exception e)
            {
                _log.Error("Error saving shortcuts to storage", e);
            }
        }


    }
}
