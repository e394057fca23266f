/*
 * Registers this process, then one UI window, with a service reached over a named pipe. Initialize
 * must run first: it creates the pipe client, records the process id and starts app registration
 * without awaiting it. _isInitialized remembers a successful registration so later calls skip the
 * request. A failed registration is retried by each RegisterNativeUIWindow call, and failures are
 * only logged.
 */
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using NativeServices;
using Backend;
using log4net;
using NativeServices.Communication;

namespace NativeCode
{
    public class SpacetopNativeUIService
    {
        const string SERVICE_PIPE = "SpacetopNativeUIPipe";
        private static ILog _log = LogManager.GetLogger(typeof(SpacetopNativeUIService));
        private static CommunicationService _client;
        private const String APP_NAME = "WinSystemUI";
        static int _processId;

        public static void Initialize()
        {
            _client = new CommunicationService(SERVICE_PIPE);
            _processId = System.Diagnostics.Process.GetCurrentProcess().Id;

            //first need to 'register' native app via "RegisterNativeUIWindow(string windowName)", then each of the windows can directly call the service 
            _ = RegisterNativeApp();
        }

        public static async Task RegisterNativeApp()
        {
            try
            {
                if (_isInitialized)
                    return;

                var response = await _client.SendAsync(new NativeServices.Communication.RegisterNativeAppRequest() { ProcessId = _processId, AppName = APP_NAME });
                // A response with an error leaves _isInitialized false and is turned into an
                // exception so the catch logs its message.
                _isInitialized = !response.HasError;
                if (!_isInitialized)
                    throw new System.Exception(response.GetErrorMessage());
            }
            catch (System.Exception ex)
            {
                _log.Warn("Failed to register native app.\n" + ex.Message);
            }
        }

        static bool _isInitialized = false;

        //only one icon for UI, no need to accept more than one window
        public static async Task RegisterNativeUIWindow(string title)
        {
            try
            {
                await RegisterNativeApp();
                if (!_isInitialized)
                    throw new System.Exception("Native app is not initialized.");

                // The window request's response is not examined.
                await _client.SendAsync(new NativeServices.Communication.RegisterUIWindowRequest() { ParentAppProcessId = _processId, WindowTitle = title });
            }
            catch (System.Exception ex)
            {
                _log.Warn("Failed to register native UI window.\n" + ex.Message);
            }
        }
    }
}
