/*
 * Reads and writes integer values under one fixed HKEY_CURRENT_USER registry key for COM callers.
 * Both methods run the registry work on a pool thread via Task.Run and open the key writable. They
 * match the requested name as a prefix of each value name rather than exactly. A missing key or
 * any exception gives the failure value, -1 or false.
 */
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using NativeServices;
using Backend;
using log4net;

namespace NativeCode
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class SettingsService : ISettingsService
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger("WinSystemUI");

        public async Task<int> GetPlayerPrefInt(string keyName)
        {
            // promise value and resolve eventually, executing the code now
            return await Task.Run(() => { 

                int retVal = -1;

                try
                {
                    string company = "Melvodex";
                    string product = "Spacetop";
                    string playerPrefsKeyPath = $"Software\\{company}\\{product}";

                    using (Microsoft.Win32.RegistryKey? playerPrefsKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(playerPrefsKeyPath, true))
                    {
                        if (playerPrefsKey != null)
                        {
                            string[] valueNames = playerPrefsKey.GetValueNames();
                            foreach (string valueName in valueNames)
                            {
                                var value = playerPrefsKey.GetValue(valueName);
                                // Each value whose name starts with keyName is taken, so with
                                // several matches the last one enumerated wins and an empty
                                // keyName matches all. A value that is not an int makes the cast
                                // throw, which the catch turns into -1.
                                if (valueName.StartsWith(keyName))
                                {
                                    retVal = (int)value;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _log.Info("Exception while trying to set OnboardingComplete in PlayerPrefs: " + ex.Message);
                    retVal = -1;
                }

                return retVal;
            });
           
        }

        public async Task<bool> SetPlayerPrefInt(string keyName, int keyValue)
        {
            return await Task.Run(() => { 
            
            bool retVal = false;

                try
                {
                    string company = "Melvodex";
                    string product = "Spacetop";
                    string playerPrefsKeyPath = $"Software\\{company}\\{product}";

                    using (Microsoft.Win32.RegistryKey? playerPrefsKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(playerPrefsKeyPath, true))
                    {
                        if (playerPrefsKey != null)
                        {
                            string[] valueNames = playerPrefsKey.GetValueNames();
                            foreach (string valueName in valueNames)
                            {
                                // Writes keyValue as a DWORD to each value whose name starts with
                                // keyName. No value is created when none matches, and the result
                                // is then false.
                                if (valueName.StartsWith(keyName))
                                {
                                    playerPrefsKey.SetValue(valueName, keyValue, Microsoft.Win32.RegistryValueKind.DWord);
                                    retVal = true;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _log.Info($"Exception while trying to set {keyName} in PlayerPrefs: {ex.Message}");
                    retVal = false;
                }

                return retVal;
            });
        }
    }
}
