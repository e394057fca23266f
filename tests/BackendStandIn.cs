using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Xunit;

/// <summary>
/// The test classes that use the backend stand-in share one, started and stopped once.
/// </summary>
[CollectionDefinition("Backend")]
public class BackendCollection : ICollectionFixture<BackendStandIn>
{
}

/// <summary>
/// The HTTPS stand-in of the sign-in service and the backend API (stubs/backend/start.sh); it is
/// started here unless it already answers, and then stopped after the tests that use it.
/// </summary>
public sealed class BackendStandIn : IDisposable
{
    public static readonly string Folder = Environment.GetEnvironmentVariable("BACKEND_STANDIN_DIR") ?? "/tmp/backend-standin";
    private readonly int? _startedId;

    public BackendStandIn()
    {
        if (Answers())
            return;
        var start = Process.Start(new ProcessStartInfo("bash", Path.Combine(WinSystemUIProcess.RepoRoot, "stubs", "backend", "start.sh")) { UseShellExecute = false });
        start.WaitForExit();
        Assert.Equal(0, start.ExitCode);
        _startedId = int.Parse(File.ReadAllText(Path.Combine(Folder, "server.pid")));
    }

    public static string Kept => Path.Combine(Folder, "kept");

    /// <summary>
    /// Plays the browser on the login page: follows the login URL and gives the callback URL that
    /// the page redirects to.
    /// </summary>
    public static string OpenLoginPage(string loginUrl)
    {
        var request = (HttpWebRequest)WebRequest.Create(loginUrl);
        request.AllowAutoRedirect = false;
        using var response = (HttpWebResponse)request.GetResponse();
        Assert.Equal(HttpStatusCode.Found, response.StatusCode);
        return response.Headers["Location"];
    }

    public void Dispose()
    {
        if (_startedId is int id)
            Process.GetProcessById(id).Kill();
    }

    private static bool Answers()
    {
        try
        {
            using var client = new TcpClient("127.0.0.1", 443);
            return true;
        }
        catch (SocketException)
        {
            return false;
        }
    }
}
