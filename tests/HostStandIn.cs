/*
 * Runs the host program from the run folder under the given runtime and captures its output, then
 * waits through WaitUntil for Serving to appear there; Dispose ends the process.
 */
using System.Diagnostics;
using System.Text;

/// <summary>
/// The host program's stand-in, run/Spacetop.exe, started under Mono; it prints each request.
/// </summary>
sealed class HostStandIn : IDisposable
{
    private readonly StringBuilder _output = new StringBuilder();
    private readonly Process _process;

    public HostStandIn(string runtime = "mono")
    {
        _process = WinSystemUIProcess.StartCaptured(new ProcessStartInfo(runtime, "Spacetop.exe") { WorkingDirectory = Path.Combine(WinSystemUIProcess.RepoRoot, "run") }, _output);
        WinSystemUIProcess.WaitUntil(() => Output.Contains("Serving"));
    }

    public string Output
    {
        get { lock (_output) return _output.ToString(); }
    }

    public void Dispose()
    {
        // Kill is called only while the process runs, because Kill on an exited process throws.
        if (!_process.HasExited)
            _process.Kill();
        _process.WaitForExit();
    }
}
