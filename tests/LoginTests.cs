using System.IO.Pipes;
using System.Text.Json;
using Xunit;

[Collection("Backend")]
public class LoginTests
{
    /// <summary>
    /// A browser that writes the URL that it was asked to open into a file beside it.
    /// </summary>
    internal static string Browser(string home)
    {
        var browser = Path.Combine(home, "browser.sh");
        // $0 is the script's own path, so the URL goes to browser.sh.url beside it; echo writes
        // the newline last.
        File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" > \"$0.url\"\n");
        WinSystemUIProcess.Run("chmod", "+x " + browser);
        // BROWSER is set in this test process, so windows started after this call inherit it.
        Environment.SetEnvironmentVariable("BROWSER", browser);
        return browser + ".url";
    }

    /// <summary>
    /// The URL that the browser was given, once it has written the whole line.
    /// </summary>
    internal static string OpenedUrl(string openedUrlFile)
    {
        // Waiting for the trailing newline keeps a half-written file from being read.
        WinSystemUIProcess.WaitUntil(() => File.Exists(openedUrlFile) && File.ReadAllText(openedUrlFile).EndsWith("\n"));
        return File.ReadAllText(openedUrlFile).Trim();
    }

    /// <summary>
    /// Hands the arguments to the running WinSystemUI as a second launch does.
    /// </summary>
    internal static void PassArguments(params string[] args)
    {
        // Connect throws if no window offers the pipe within 10 seconds. The writer is disposed
        // before the pipe, which flushes the line before the pipe closes.
        using var pipe = new NamedPipeClientStream(".", "WinFormsLoginApp", PipeDirection.Out);
        pipe.Connect(10000);
        using var writer = new StreamWriter(pipe);
        // The arguments go as one JSON array on a single line.
        writer.WriteLine(JsonSerializer.Serialize(args));
    }

    internal static void LogIn(WinSystemUIProcess ui, string openedUrlFile)
    {
        // Counting before the start lets a second login in the same window wait for a new
        // LoginCompleted instead of matching the first.
        var completed = LoginsCompleted(ui);
        File.Delete(openedUrlFile);
        ui.Call(1, "LoginService.StartLogin()");
        PassArguments(BackendStandIn.OpenLoginPage(OpenedUrl(openedUrlFile)));
        WinSystemUIProcess.WaitUntil(() => LoginsCompleted(ui) > completed, explain: () => ui.Output);
    }

    /// <summary>
    /// Split gives one more piece than there are markers, so text with two markers splits into 3
    /// pieces and counts 2.
    /// </summary>
    private static int LoginsCompleted(WinSystemUIProcess ui) => ui.Output.Split(new[] { "ExecuteScriptAsync: LoginCompleted(" }, StringSplitOptions.None).Length - 1;

    /// <summary>
    /// The welcome window, with a data folder of its own and a browser that writes the URL that it
    /// was given into the file opened.
    /// </summary>
    internal static WinSystemUIProcess Welcome(out string home, out string opened)
    {
        home = WinSystemUIProcess.NewHome();
        opened = Browser(home);
        var ui = WinSystemUIProcess.StartIn(home, "-route", "welcome");
        ui.WaitForPage("#/welcome");
        return ui;
    }

    [Fact]
    public void LoginCallbackStoresTheTokensAndTellsThePageAndTheHost()
    {
        using var host = new HostStandIn();
        using var ui = Welcome(out var home, out var opened);
        Assert.Equal("null", ui.Call(1, "LoginService.CheckIfLoggedIn()"));

        LogIn(ui, opened);

        Assert.Contains("ExecuteScriptAsync: LoginCompleted(\"Test User\")", ui.Output);
        WinSystemUIProcess.WaitUntil(() => host.Output.Contains("LoginIsOver {\"IsLoginSuccessful\":true}"));
        // Whatever the stored token file holds, it must not contain the text access_token in any
        // letter case.
        var stored = File.ReadAllBytes(Path.Combine(home, "share", "Melvodex", "to-data.bin"));
        Assert.DoesNotContain("access_token", System.Text.Encoding.UTF8.GetString(stored), StringComparison.OrdinalIgnoreCase);
        Assert.Equal("\"Test User\"", ui.Call(1, "LoginService.CheckIfLoggedIn()"));
        WinSystemUIProcess.WaitUntil(() => host.Output.Contains("CheckLoginRequest {\"IsLoggedIn\":true}"));
        Assert.Equal("\"Test User\"", ui.Call(1, "LoginService.GetUserName()"));

        // With the host running under plain mono, IsSpacetopRunning answers false. Logout then
        // returns an empty string and deletes the token file.
        Assert.Equal("false", ui.Call(1, "LoginService.IsSpacetopRunning()"));
        Assert.Equal("\"\"", ui.Call(1, "LoginService.Logout()"));
        Assert.False(File.Exists(Path.Combine(home, "share", "Melvodex", "to-data.bin")));
        Assert.Equal("null", ui.Call(1, "LoginService.CheckIfLoggedIn()"));
        WinSystemUIProcess.WaitUntil(() => host.Output.Contains("CheckLoginRequest {\"IsLoggedIn\":false}"));

        // A second login in the same window.
        LogIn(ui, opened);
        Assert.Equal("\"Test User\"", ui.Call(1, "LoginService.CheckIfLoggedIn()"));
    }

    [Fact]
    public void CallbackWithoutACodeStoresNothingAndTellsTheHost()
    {
        using var host = new HostStandIn();
        using var ui = Welcome(out var home, out var opened);
        ui.Call(1, "LoginService.StartLogin()");
        // Only the file's existence matters: the URL is not used, since the callback passed below
        // carries an error instead of a code.
        WinSystemUIProcess.WaitUntil(() => File.Exists(opened));

        PassArguments("spacetop://callback?error=access_denied");

        WinSystemUIProcess.WaitUntil(() => host.Output.Contains("LoginIsOver {\"IsLoginSuccessful\":false}"));
        Assert.False(File.Exists(Path.Combine(home, "share", "Melvodex", "to-data.bin")));
        Assert.DoesNotContain("LoginCompleted", ui.Output);
    }

    [Fact]
    public void LogoutKeepsTheTokensWhileTheHostRuns()
    {
        var runtime = Path.Combine(WinSystemUIProcess.NewHome(), "spacetop-host.exe");
        File.Copy("/usr/bin/mono-sgen", runtime);
        WinSystemUIProcess.Run("chmod", "+x " + runtime);
        using var host = new HostStandIn(runtime);
        using var ui = Welcome(out var home, out var opened);
        LogIn(ui, opened);

        Assert.Equal("true", ui.Call(1, "LoginService.IsSpacetopRunning()"));
        // Logout then returns the running-host answer and keeps the tokens, so the user name is
        // still given.
        Assert.Equal("\"spacetop-running\"", ui.Call(1, "LoginService.Logout()"));
        Assert.Equal("\"Test User\"", ui.Call(1, "LoginService.GetUserName()"));
    }
}
