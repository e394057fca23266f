/*
 * Drives browser-based login for COM callers and reports the outcome over a named pipe. The
 * constructor registers a custom URL scheme in the registry so opening a callback URL launches
 * this executable with the URL as its argument, and builds the auth client and a JS caller bound
 * to the UI thread. StartLogin starts a one-shot pipe server and then opens the browser login.
 * When a JSON string array arrives on that pipe, its first element goes to the auth client's
 * callback handler, the page's LoginCompleted function gets the user name, and a LoginIsOver
 * message goes out on the service pipe.
 */
using System.Text.Json;
using System.IO.Pipes;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Threading;
using System.Threading.Tasks;
using System;
using System.Net.Http;
using System.Runtime.InteropServices;
using NativeServices;
using static Backend.SpaceOsAuthentication;
using log4net;
using Backend;
using System.Diagnostics;

namespace NativeCode
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class SpaceOsLoginService : ISpaceOsLoginService
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger("WinSystemUI");
        /// <summary>
        /// Static, so each constructed instance replaces it and all instances share it; every
        /// status message is sent through it.
        /// </summary>
        private static CommunicationService _client;
        private const string SERVICE_PIPE = "SpacetopLoginPipe";

        public const string ArgsPipeName = "WinFormsLoginApp";
        public const string customProtocolScheme = "spacetop";

        readonly SpaceOsJsCaller jsCaller;
        readonly AuthClient authClient;

        bool _shouldListenToMyself = true;

        public SpaceOsLoginService(Func<string, Task<string>> executeScriptAsyncMethod, SynchronizationContext uiContext)
        {
            _client = new CommunicationService(SERVICE_PIPE);

            authClient = new AuthClient(new AuthClientConfig()
            {
                CustomProtocolScheme = customProtocolScheme,
                BackendConfig = BackendClient.GetBackendConfig()
            });

            jsCaller = new SpaceOsJsCaller(executeScriptAsyncMethod, uiContext);
            // Runs on every construction and rewrites the same registry entries each time.
            RegisterApplication(customProtocolScheme, "Spacetop");
       
        }

        public void CreatePipeServer()
        {
            _log.Debug("Creating pipe server");
            _shouldListenToMyself = true;

            // start pipe server
            _ = Task.Run(async () =>
            {
                try
                {
                    // Allows one server instance at a time, in message mode on Windows.
                    using var server = new NamedPipeServerStream(ArgsPipeName,
                                PipeDirection.InOut,
                                1,
                                RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? PipeTransmissionMode.Message : PipeTransmissionMode.Byte,
                                PipeOptions.Asynchronous);
                    
                    while(_shouldListenToMyself)
                    {
                        // WaitForConnection blocks the pool thread until a client connects;
                        // ReadLine then takes the message up to its first line break.
                        server.WaitForConnection();
                        using var reader = new StreamReader(server);
                        var message = reader.ReadLine();
                        if (message == null)
                        {
                            _log.Error("No arguments received from the pipe client");
                            throw new Exception("No arguments received from the pipe client");
                        }

                        _log.Debug($"Received argument: {message}");
                        // Cleared after the first message so the loop handles only one login
                        // callback; the next CreatePipeServer sets it again.
                        _shouldListenToMyself = false;
            
                        _log.Debug($"Received argument: {message}");
                        // The message must be a JSON array of strings; only the first element is
                        // used, e.g. ["x"] passes "x" to ProcessLoginCallback.
                        var deserializedArgs = System.Text.Json.JsonSerializer.Deserialize<string[]>(message);
            
                        if (deserializedArgs.Length > 0)
                        {
                            AuthUserProfile userProfile = await authClient.ProcessLoginCallback(deserializedArgs[0]);
                            // A null profile ends the loop with no JS call and no LoginIsOver
                            // message.
                            if (userProfile == null)
                                break;
                            _log.Debug($"Calling JS function LoginCompleted");
                 
                            
                            // Serializing the name gives a quoted, escaped JSON string that is
                            // also a valid JS string literal: the name Ann yields
                            // LoginCompleted("Ann"), and a quote inside a name is escaped rather
                            // than ending the argument.
                            await jsCaller.CallJSAsync("LoginCompleted(" + System.Text.Json.JsonSerializer.Serialize(userProfile.Name) + ")");
                            _client.Send(new NativeServices.Communication.LoginIsOver() { IsLoginSuccessful = true });

                        }
                        else
                        {
                            _log.Error("No arguments received from the browser");
                            throw new Exception("No arguments received from the browser");
                        }

                    }

                }
                catch (Exception ex)
                {
                    _log.Error($"Error: {ex.Message}");

                    // Any failure in the loop, including an empty line or an empty array, reports
                    // an unsuccessful login before the exception is handled further.
                    _client.Send(new NativeServices.Communication.LoginIsOver() { IsLoginSuccessful = false });
                    // A disposed pipe ends the task quietly; other exceptions are rethrown into
                    // the task, which CreatePipeServer does not await.
                    if (ex is ObjectDisposedException)
                    {
                        _log.Error("Pipe server closed");
                        return;
                    }
                    _log.Error($"Error: {ex.Message}");
                    throw;
                }
            });
        }

        /// <summary>
        /// True once a non-empty token is obtained. With maxRetries 3, the condition ++retry &lt; 3
        /// passes for retry 1 and 2, so GetAccessToken is called at most three times in all.
        /// </summary>
        private async Task<bool> IsValidAccessToken()
        {
            _log.Debug("Checking if access token is valid");

            string token = await authClient.GetAccessToken(60);

            int retry = 0;
            int maxRetries = 3;

            while (String.IsNullOrEmpty(token) && ++retry < maxRetries)
            {
                token = await authClient.GetAccessToken(60);
            }

            if (String.IsNullOrEmpty(token))
            {
                _log.Error("Failed to get access token");
                return false;
            }
            _log.Debug("Access token is valid");
            return true;
        }


        public async Task StartLogin()
        {
            _log.Debug("Starting login");
            // The pipe server starts before the browser opens, so it is already listening when the
            // callback comes in.
            CreatePipeServer();

            // Only open the browser and bail out
            await Task.Run(() => { 
                authClient.StartLogin();
            });
        }

        /// <summary>
        /// Registry for custom URL protocol. The CustomProtocolScheme has to be UNIQUE in the operating system to work.
        /// </summary>
        static void RegisterApplication(string CustomProtocolScheme, string appName)
        {
            // The registered command is the running executable's quoted path followed by "%1",
            // which Windows replaces with the opened URL.
            string applicationLocation = Environment.ProcessPath!;

            using RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Classes\\" + CustomProtocolScheme);
            // The empty-named value is the key's default value, and the URL Protocol value marks
            // the key as a URL scheme handler.
            key.SetValue("", appName, RegistryValueKind.String);
            key.SetValue("URL Protocol", "", RegistryValueKind.String);

            using (RegistryKey application = key.CreateSubKey("Application"))
                application.SetValue("ApplicationName", appName, RegistryValueKind.String);

            using (RegistryKey command = key.CreateSubKey("shell\\open\\command"))
                command.SetValue("", $"\"{applicationLocation}\" \"%1\"", RegistryValueKind.String);
        }

        /// <summary>
        /// Creates/gets a local folder for storing message based data structure, 
        /// which can be retrieved by pipe client later.
        /// </summary>
        public static string GetStorageFolder()
        {
            // Located under AppData\LocalLow
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "..", "LocalLow",
                "Melvodex",
                SpaceOsLoginService.ArgsPipeName);

            // The path steps up from Local to the sibling LocalLow folder; Path.Combine keeps the
            // ".." segment as text.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return path;
        }

       
      
        public async Task<String> CheckIfLoggedIn()
        {
            _log.Debug("Checking if logged in");

            var username = await GetAuthenticatedUsername();

            // Also reports the login state on the service pipe, where a null username counts as
            // logged out.
            _client.Send(new NativeServices.Communication.CheckLoginRequest() { IsLoggedIn = username != null });
            _log.Debug($"Is logged in: {username != null}");

            return username;
        }

        public async Task<String> GetAuthenticatedUsername()
        {
            if (await IsValidAccessToken())
            {
                AuthUserProfile userProfile = authClient.GetUserProfile();
                if (userProfile != null)
                    return userProfile.Name;
            }

            _log.Debug("User is not logged in");
            return null;
        }

        /// <summary>
        /// While a matching process runs, it returns a fixed marker string without logging out.
        /// Otherwise it returns an empty string whatever the auth client's logout returns; that
        /// result is only logged.
        /// </summary>
        public async Task<String> Logout()
        {
            if (CheckIfSpacetopRunning())
            {
                _log.Info("cannot logout, Spacetop is running");
                return "spacetop-running";
            }

            string returnVal = await authClient.Logout();
            _log.Info($"logout: {returnVal}");

            return "";
        }

        /// <summary>
        /// A process counts when its main module's file name starts with the custom protocol scheme
        /// text and ends in .exe, both case-insensitively. Processes whose module cannot be read
        /// are skipped, and each Process is disposed after its check.
        /// </summary>
        private bool CheckIfSpacetopRunning()
        {
            // go over running processes, return true if at least one is "spacetop*.exe"
            Process[] processes = Process.GetProcesses();
            foreach (var process in processes)
            {
                try
                {
                    string processName = Path.GetFileName(process.MainModule.FileName);
                    // Check if the process name starts with expected Spacetop exec name and ends with ".exe"
                    if (processName.StartsWith(customProtocolScheme, StringComparison.OrdinalIgnoreCase) && processName.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
                catch
                {
                    // This approach (by MainModule FileName) may throw exceptions; we can safely ignore those
                }
                finally
                {
                    process.Dispose();
                }
            }

            return false;
        }

        public async Task<bool> IsSpacetopRunning()
        {
            // Task.Run is used to run the process scan off the calling thread
            return await Task.Run(() => CheckIfSpacetopRunning());
        }

        public async Task<String> GetUserName()
        {
            return await GetAuthenticatedUsername();
        }

    }
}
