/*
 * Process entry point: sets up log4net under LocalLow, reads a JSON config, then parses
 * command-line switches into static fields that pick a mode. Shortcut mode saves shortcuts and
 * exits, and restart mode runs DialogRestart. Otherwise a named mutex decides whether a later
 * instance forwards its arguments over a named pipe and exits. The remaining process runs a
 * Splash, FirmwareUpdateScreen or Container as its main form, cleaning old session folders in the
 * background at start and again when that form closes. Routes are converted between RouteEnum and
 * the lowercase names used in the web app's hash.
 */
using log4net;
using NativeCode;
using System.Diagnostics;
using System.IO.Pipes;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace WinSystemUI;
using log4net.Config;


public static class Program
{
    private static readonly ILog _log = LogManager.GetLogger("WinSystemUI");

    /// <summary>
    /// Set only on the Container path in Main; ShowMainForm relies on it.
    /// </summary>
    static Container _container;
    static Splash _splash;
    static FirmwareUpdateScreen _firmwareUpdateScreen;
    /// <summary>
    /// These are defaults. ProcessConfigFile and ProcessArgs overwrite them before any form is
    /// built.
    /// </summary>
    private static RouteEnum _route = RouteEnum.None;
    private static int _width = 800;
    private static int _height = 600;
    private static bool _useBorder = true;
    private static bool _getShortcutsOffline = false;
    private static bool _nativeDialogRestart = false;
    private static string _nativeDialogRestartMessage = "Do you want to restart it?";
    private static string _nativeDialogRestartTitle = "Spacetop had to shutdown";
    private static int _feedbackFormSendTimeoutInSeconds = 5;
    /// <summary>
    /// Every value except None has a lowercase name in RouteToString and StringToRoute; None maps
    /// to an empty string and back.
    /// </summary>
    public enum RouteEnum
    {
        None,
        Shortcuts,
        Welcome,
        Login,
        Feedback,
        Test,
        Homebar,
        Launcher,
        Message,
        Splash,
        GlassesUpdate,
        KeyboardShortcuts,
        Onboarding
    }

    [STAThread]
    static void Main(string[] args)
    {
        
        // LocalApplicationData is the Local folder, so ".." followed by "LocalLow" reaches its
        // sibling LocalLow folder.
        var logFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "..", "LocalLow", "Melvodex", "Spacetop");
        Directory.CreateDirectory(logFolderPath);
        // Set before Configure reads log4net.config, so the configuration can refer to this
        // property when it loads.
        log4net.GlobalContext.Properties["LogFilePath"] = Path.Combine(logFolderPath, "WinSystemUI");
        XmlConfigurator.Configure(new FileInfo("log4net.config"));

        _log.Info("Starting WinSystemUI");

        ProcessConfigFile();
        ProcessArgs(args);
        // Shortcut mode returns before the mutex check, so it can run while another instance is
        // open.
        if (_route == RouteEnum.Shortcuts)
        {
            SaveShortcutsToStorage();
            return;
        }

        // The restart dialog also bypasses the single-instance check.
        if (_nativeDialogRestart)
        {
            Application.EnableVisualStyles();
            Application.Run(new DialogRestart(_nativeDialogRestartTitle, _nativeDialogRestartMessage));
            return;
        }

        bool isFirstInstance;
        // Create a named mutex to ensure only one instance
        using var mutex = new Mutex(true, "SystemUILoginRouteMutex", out isFirstInstance);
        _log.Debug($"Checking if this is the first instance of the application: isFirstInstance = '{isFirstInstance}'");
        if (!isFirstInstance)
        {
            _log.Debug($"This is not the first instance of the application - check for login check");
            // A later instance whose first argument is "-route" continues and opens its own
            // window. Any other argument list, including an empty one, is forwarded to the running
            // instance: "-route feedback" opens a window, while "-size 400 300" is forwarded.
            if (args.Length == 0 || args[0] != "-route")
            {
                // If not the first instance of the application, pass the arguments to the original instance
                PassArgumentsToTheOriginalSystemUI(args);
                return;
            }
        }
        
        SpacetopNativeUIService.Initialize();

        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        // Cleanup runs on the thread pool, concurrently with building the form.
        OnFormLoading();

        if (_route == RouteEnum.Splash)
        {
            // The third argument is taken as the message, matching "-route splash <message>"; with
            // fewer arguments the message is empty.
            _splash = new Splash(args.Length > 2 ? args[2] : "");
            _splash.FormClosing += OnContainerClosing;
            Application.Run(_splash);
        }
        else if(_route == RouteEnum.GlassesUpdate)
        {
            _firmwareUpdateScreen = new FirmwareUpdateScreen(args.Length > 2 ? args[2] : "");
            _firmwareUpdateScreen.FormClosing += OnContainerClosing;
            Application.Run(_firmwareUpdateScreen);
        }
        else
        {
            _container = new Container(_route, _width, _height, _useBorder, feedbackFormSendTimeoutInSeconds: _feedbackFormSendTimeoutInSeconds);
            _container.FormClosing += OnContainerClosing;
            Application.Run(_container);
        }

    }

    /// <summary>
    /// A missing file or invalid JSON leaves the timeout at 5. A file without the key sets it to 0,
    /// since the property then keeps the int default.
    /// </summary>
    private static void ProcessConfigFile()
    {
        var configPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "systemui_config.json");
        if (!File.Exists(configPath))
        {
            _log.Warn($"Config file not found: {configPath}");
            return;
        }

        try
        {
            var jsonContent = File.ReadAllText(configPath);
            // Deserialize returns null for the JSON literal null, which the next check skips.
            var config = JsonSerializer.Deserialize<SystemUiConfig>(jsonContent);
            if (config != null)
            {
                _feedbackFormSendTimeoutInSeconds = config.FeedbackFormSendTimeoutInSeconds;
            }
        }
        catch (Exception ex)
        {
            _log.Error("Error reading config file: " + ex.Message, ex);
        }
    }

    private static void OnFormLoading()
    {
        Task.Run(() =>
        {
            TryCleanSessionFolder();
        });
    }

    /// <summary>
    /// Runs on the UI thread, so the close waits for cleanup to finish.
    /// </summary>
    private static void OnContainerClosing(object sender, FormClosingEventArgs e)
    {
        TryCleanSessionFolder();
    }

    private static void TryCleanSessionFolder()
    {
        _log.Info("Cleaning session folder");        
        // LocalLow is derived from the parent of the Local app-data folder, the same base the log
        // folder uses.
        var sessionsFolder = Path.Combine(Path.Combine(Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData))+"\\LocalLow", "Melvodex", "Spacetop"), @"sessions");
        var currentSessionFolder = "";
        
        if (!Directory.Exists(sessionsFolder))
        {
            _log.Info("sessionsFolder does not exist");
            return;
        }
        
        var sessionFolders = Directory.GetDirectories(sessionsFolder);
        // We want to delete the folder that is not the currentSessionFolder or the previous session folder
        if (sessionFolders.Length <= 4)
        {
            _log.Debug("No session folders to clean");
            return;
        }

        // Sort the folders by their creation time in decreasing order
        var sortedFolders = sessionFolders.OrderByDescending(f => new DirectoryInfo(f).CreationTime);
        currentSessionFolder = sortedFolders.First();
        // With at least five folders, both the newest and the second-newest exist here.
        var previousSessionFolder = sortedFolders.Skip(1).FirstOrDefault();        
        
        foreach (var folder in sessionFolders)
        {
            
            if (folder != currentSessionFolder && folder != previousSessionFolder)
            {
                // A folder that cannot be deleted is logged and the loop continues with the rest.
                try
                {
                Directory.Delete(folder, true);
                }
                catch (Exception e)
                {
                _log.Error("Failed to delete session folder", e);
                }
            }
        }
    }
    
    /// <summary>
    /// Marshals to the UI thread through _container, so this must only be called after Main has
    /// built a Container.
    /// </summary>
    public static void ShowMainForm(bool show)
    {
        _container.Invoke(new Action(() =>
        {
            //next time we open UI from launcher
            if (!_container.Visible && _route != RouteEnum.Login)
            {
                show = true;
            }
            
            if (show)
            {
                // Acts on the first form in the open-forms list, which may differ from _container.
                Application.OpenForms[0].Show();
                _container.BringToFront();
                _container.Focus();
            }
            else
            {
                Application.OpenForms[0].Hide();
            }
        }));
    }

    /// <summary>
    /// Each argument is tested against every switch in turn. Switches that take values advance i
    /// past them, and a switch missing its values stops parsing entirely. A non-numeric size makes
    /// int.Parse throw out of Main.
    /// </summary>
    private static void ProcessArgs(string[] args)
    {
        for (var i = 0; i < args.Length; i++)
        {
            var arg = args[i];
            // Quotes are stripped from the switch name only, not from the values read after it.
            arg = arg.Replace("\"", "");
            if (arg == "-route")
            {
                if (i + 1 >= args.Length)
                {
                    break;
                }

                // An unrecognised route name yields None.
                _route = StringToRoute(args[i + 1]);
                i++;
            }

            if (arg == "-noBorder")
            {
                _useBorder = false;
            }

            if (arg == "-size")
            {
                if (i + 2 >= args.Length)
                {
                    break;
                }

                _width = int.Parse(args[i + 1]);
                _height = int.Parse(args[i + 2]);
                i += 2; // Skip the value
            }

            if (arg == "-shortcuts")
            {
                // Whichever of -shortcuts and -route comes later decides the route.
                _route = RouteEnum.Shortcuts;
            }
            
            if (arg == "-dialogRestart")
            {
               _nativeDialogRestart = true;
            }
            
            if (arg == "-dialogRestartTitle")
            {
                if (i + 1 >= args.Length)
                {
                    break;
                }

                // Giving a title or message alone is enough to enter restart-dialog mode.
                _nativeDialogRestart = true;
                _nativeDialogRestartTitle = args[i + 1];

            }
            
            if (arg == "-dialogRestartMessage")
            {
                if (i + 1 >= args.Length)
                {
                    break;
                }
                _nativeDialogRestart = true;
                _nativeDialogRestartMessage = args[i + 1];
            }
        }
    }

    /// <summary>
    /// Container appends this name after "#/"; None gives an empty string.
    /// </summary>
    public static string RouteToString(RouteEnum routeEnum)
    {
        return routeEnum switch
        {
            RouteEnum.Shortcuts => "shortcuts",
            RouteEnum.Welcome => "welcome",
            RouteEnum.Login => "login",
            RouteEnum.Feedback => "feedback",
            RouteEnum.Test => "test",
            RouteEnum.Homebar => "homebar",
            RouteEnum.Launcher => "launcher",
            RouteEnum.Message => "message",
            RouteEnum.Splash => "splash",
            RouteEnum.GlassesUpdate => "glassesUpdate",
            RouteEnum.KeyboardShortcuts => "keyboardShortcuts",
            RouteEnum.Onboarding => "onboarding",
            _ => ""
        };
    }

    /// <summary>
    /// Matching is case-sensitive, so "Login" yields None.
    /// </summary>
    public static RouteEnum StringToRoute(string routeString)
    {
        if (string.IsNullOrEmpty(routeString))
        {
            return RouteEnum.None;
        }

        return routeString switch
        {
            "shortcuts" => RouteEnum.Shortcuts,
            "welcome" => RouteEnum.Welcome,
            "login" => RouteEnum.Login,
            "feedback" => RouteEnum.Feedback,
            "test" => RouteEnum.Test,
            "homebar" => RouteEnum.Homebar,
            "launcher" => RouteEnum.Launcher,
            "message" => RouteEnum.Message,
            "splash" => RouteEnum.Splash,
            "glassesUpdate" => RouteEnum.GlassesUpdate,
            "keyboardShortcuts" => RouteEnum.KeyboardShortcuts,
            "onboarding" => RouteEnum.Onboarding,
            _ => RouteEnum.None
        };
    }

   

    /// <summary>
    /// Writes the whole argument array as one JSON line, e.g. ["-size","400","300"]. If no server
    /// connects within 10 seconds, Connect throws and the error is logged, after which the process
    /// exits without further retries.
    /// </summary>
    private static void PassArgumentsToTheOriginalSystemUI(string[] args)
    {
        try
        {
            using var clientPipe = new NamedPipeClientStream(".", SpaceOsLoginService.ArgsPipeName, PipeDirection.Out);
            clientPipe.Connect(10000); // Timeout in ms
            using (var writer = new StreamWriter(clientPipe))
            {
                var argsString = JsonSerializer.Serialize(args);
                writer.WriteLine(argsString);
                writer.Flush();
                _log.Debug("Arguments passed to the original instance of the application: " + argsString);
            }
        }
        catch (Exception e)
        {
            _log.Error("Failed to pass arguments to the original instance of the application", e);
        }
        
    }

    /// <summary>
    /// Shortcut mode saves shortcuts without creating any window.
    /// </summary>
    private static void SaveShortcutsToStorage()
    {
        var service = new AppService(SystemUIFeatureFlags.RetrieveLauncherShortcuts);
        service.SaveShortcutsToStorage();   
    }
}

/// <summary>
/// Maps the snake_case JSON key in systemui_config.json onto the timeout property.
/// </summary>
public class SystemUiConfig
{
    [JsonPropertyName("feedback_form_send_timeout_in_seconds")]
    public int FeedbackFormSendTimeoutInSeconds { get; set; }
}
