/*
 * Asks the backend whether an update exists for the current version and host info, and turns the
 * JSON reply into one string for COM callers: the download page URL when an update is needed, or a
 * fixed no-updates text otherwise.
 */
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using NativeServices;
using Backend;
using log4net;
using System.Net.Http.Json;

namespace NativeCode
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class UpdateService : IUpdateService
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger("WinSystemUI");

        public async Task<string> CheckForUpdates()
        {
            var curVersion = SpacetopUtils.GetVersion();
            var hostInfo = SpacetopUtils.GetHostInfo();

            var res = await BackendClient.CheckForUpdate(curVersion, hostInfo);

            try
            {
                UpdateInfo updateInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<UpdateInfo>(res);
                if (updateInfo != null)
                {
                    if (updateInfo.NeedUpdate == true)
                        return updateInfo.DownloadPageUrl;
                    else
                        return "No updates available";
                }
            }
            catch (Newtonsoft.Json.JsonReaderException ex)
            {
                _log.Warn("Error parsing JSON response: " + ex.Message);
            }
            // A reply the JSON reader rejects, or one that deserializes to null such as the
            // literal null, is returned unchanged, so callers get the backend's own text.
            return res;
        }
    }

    /// <summary>
    /// CheckForUpdates reads only NeedUpdate and DownloadPageUrl from this reply.
    /// </summary>
    public class UpdateInfo
    {
        [Newtonsoft.Json.JsonProperty("latestVersion")]
        public string? LatestVersion { get; set; }
        [Newtonsoft.Json.JsonProperty("needUpdate")]
        public bool NeedUpdate { get; set; }
        [Newtonsoft.Json.JsonProperty("currentVersionIsObsolete")]
        public bool CurrentVersionIsObsolete { get; set; }
        [Newtonsoft.Json.JsonProperty("downloadPageUrl")]
        public string DownloadPageUrl { get; set; }
    }
}
