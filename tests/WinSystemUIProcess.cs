using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts WinSystemUI.exe under Mono from its output folder, as the README does, with a data folder
/// of its own (LocalApplicationData is Home/share, so LocalLow is Home/LocalLow), and plays the
/// page's script through the WebView2 stand-in's page channel.
/// </summary>
sealed class WinSystemUIProcess : IDisposable
{
    /// <summary>
    /// Walks up from the test assembly's folder, one parent at a time, until it reaches the folder
    /// that holds WinSystemUI.slnx.
    /// </summary>
    public static readonly string RepoRoot = FindRepoRoot();
    public static readonly string BinFolder = Path.Combine(RepoRoot, "run", "ui", "WinSystemUI", "bin");
    private readonly Process _process;
    private readonly StringBuilder _output = new StringBuilder();
    /// <summary>
    /// Each instance gets its own port, so the page channel it reaches belongs to its own child
    /// process.
    /// </summary>
    private readonly int _port = FreePort();

    private WinSystemUIProcess(string home, string[] args)
    {
        Home = home;
        // Each argument is wrapped in double quotes, so an argument that contains spaces reaches
        // the program as one argument.
        var info = new ProcessStartInfo("mono", "WinSystemUI.exe " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
        {
            WorkingDirectory = BinFolder,
        };
        info.EnvironmentVariables["MONO_IOMAP"] = "all";
        // Under Mono, LocalApplicationData comes from XDG_DATA_HOME, so the app's data, including
        // the log that Log reads, stays inside this home.
        info.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(home, "share");
        // PageChannel looks for --remote-debugging-port in this variable and opens its HTTP
        // listener on that port.
        info.EnvironmentVariables["WEBVIEW2_ADDITIONAL_BROWSER_ARGUMENTS"] = "--remote-debugging-port=" + _port;
        _process = StartCaptured(info, _output);
    }

    /// <summary>
    /// Starts a process whose standard output and error are gathered into output.
    /// </summary>
    public static Process StartCaptured(ProcessStartInfo info, StringBuilder output)
    {
        info.UseShellExecute = false;
        info.RedirectStandardOutput = true;
        info.RedirectStandardError = true;
        var process = new Process { StartInfo = info };
        // The output and error events can arrive on different threads, so both lock the builder,
        // and so does the Output getter.
        process.OutputDataReceived += (_, e) => { lock (output) output.AppendLine(e.Data); };
        process.ErrorDataReceived += (_, e) => { lock (output) output.AppendLine(e.Data); };
        process.Start();
        // The asynchronous reads can start only after Start; without them the two handlers above
        // are never called.
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
        return process;
    }

    public WinSystemUIProcess(params string[] args) : this(NewHome(), args)
    {
    }

    public static WinSystemUIProcess StartIn(string home, params string[] args) => new WinSystemUIProcess(home, args);

    public string Home { get; }
    public string LocalLow => Path.Combine(Home, "LocalLow", "Melvodex", "Spacetop");
    public int Id => _process.Id;
    public int ExitCode => _process.ExitCode;

    public string Output
    {
        get { lock (_output) return _output.ToString(); }
    }

    public string Log
    {
        get
        {
            var log = Path.Combine(LocalLow, "WinSystemUI.log");
            if (!File.Exists(log))
                return "";
            // FileShare.ReadWrite lets the log be read while the running app still has it open for
            // writing.
            using var stream = new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            return new StreamReader(stream).ReadToEnd();
        }
    }

    public static string NewHome() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "winsystemui-tests", Guid.NewGuid().ToString("N"))).FullName;

    /// <summary>
    /// The page list of the page channel, a line each: number and address; waits for the channel.
    /// </summary>
    public string Pages()
    {
        string pages = null;
        // Request returns null while the listener is not up yet, so polling continues until a page
        // list comes back.
        WaitUntil(() => (pages = Request("GET", "", null)) != null);
        return pages;
    }

    public void WaitForPage(string address) => WaitUntil(() => Pages().Contains(address), explain: () => Pages() + Output);

    /// <summary>
    /// Calls a host object of page N as the page's script would, and gives the result as JSON.
    /// </summary>
    public string Call(int page, string call) => Request("POST", page.ToString(), call) ?? throw new InvalidOperationException("The page channel did not answer");

    public bool WaitForExit(int milliseconds = 20000) => _process.WaitForExit(milliseconds);

    /// <summary>
    /// The X windows of the display, a line each with its name and geometry, as xwininfo gives them.
    /// </summary>
    public static string XWindows() => Run("xwininfo", "-root -tree");

    public static string Run(string file, string arguments)
    {
        var process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
        var output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return output;
    }

    public static void WaitUntil(Func<bool> condition, int milliseconds = 30000, Func<string> explain = null)
    {
        var watch = Stopwatch.StartNew();
        // The condition is checked before the deadline, every 200 ms. With the 30-second default,
        // a condition first met at 30.1 s still passes, because the timeout is checked only after
        // a failed check.
        while (!condition())
        {
            if (watch.ElapsedMilliseconds > milliseconds)
                throw new TimeoutException("The condition was not met in time. " + explain?.Invoke());
            Thread.Sleep(200);
        }
    }

    public void Dispose()
    {
        if (!_process.HasExited)
            _process.Kill();
        // Waiting after Kill ensures the process has ended before ExitCode or the captured output
        // is read.
        _process.WaitForExit();
    }

    private string Request(string method, string path, string body)
    {
        var request = (HttpWebRequest)WebRequest.Create($"http://127.0.0.1:{_port}/{path}");
        request.Method = method;
        try
        {
            if (body != null)
            {
                using var writer = new StreamWriter(request.GetRequestStream());
                writer.Write(body);
            }
            using var response = request.GetResponse();
            return new StreamReader(response.GetResponseStream()).ReadToEnd();
        }
        catch (WebException e) when (e.Response != null)
        {
            throw new InvalidOperationException(new StreamReader(e.Response.GetResponseStream()).ReadToEnd());
        }
        catch (WebException)
        {
            // A request that gets no reply at all gives null, which callers treat as a channel
            // that is not listening yet.
            return null;
        }
    }

    private static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        // Port 0 lets the system choose a free port. The listener is stopped right away, so the
        // child can bind that port.
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    private static string FindRepoRoot()
    {
        var folder = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(folder, "WinSystemUI.slnx")))
            folder = Path.GetDirectoryName(folder.TrimEnd('/'));
        return folder;
    }
}
