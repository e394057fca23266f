/*
 * Tests the window through the X server with xwininfo, xdotool and pgrep. The tests cover page
 * services, resizing, showing and closing, the borderless window's context menu, the route
 * screens, the restart dialog and the pruning of session folders. WinSystemUIProcess starts the
 * program with the given arguments. Pages opened in one run are numbered 1, 2, 3 in order, and
 * Call and WaitForPage name a page by that number.
 */
using Microsoft.Win32;
using Xunit;

public class WindowTests
{
    /// <summary>
    /// xwininfo prints window names in double quotes, so the title is matched with them.
    /// </summary>
    private const string Title = "\"Spacetop Information Center\"";

    [Fact]
    public void WelcomePageCallsTheHostServices()
    {
        using var ui = new WinSystemUIProcess("-route", "welcome", "-size", "900", "700");
        ui.WaitForPage("1 https://system-ui/index.html#/welcome");
        WinSystemUIProcess.WaitUntil(() => ui.Output.Contains("navigated to https://system-ui/index.html#/welcome: loaded"));
        // The pattern takes widths 800 to 899 and heights 600 to 699, so the measured window is
        // smaller than the 900 by 700 asked for.
        Assert.Matches(Title + @": \(\)  8\d\dx6\d\d\+", WinSystemUIProcess.XWindows());

        // LogInfo returns null and writes the line to the log, with its category in brackets.
        Assert.Equal("null", ui.Call(1, "LogService.LogInfo(\"ui\", \"ready\")"));
        Assert.Contains("[ui]: ready", ui.Log);
        Assert.Equal("[1,2,3,4,5,6,7]", ui.Call(1, "TestService.GetNumbers()"));
        Assert.Equal("\"TestFunction\"", ui.Call(1, "TestService.TestFunction()"));
        Assert.Equal("[]", ui.Call(1, "AppService.GetAppShortcuts()"));

        // The shell script touches a marker file, so the marker appearing proves Launch ran it.
        var marker = Path.Combine(ui.Home, "launched");
        var program = Path.Combine(ui.Home, "program.sh");
        File.WriteAllText(program, "#!/bin/sh\ntouch " + marker + "\n");
        WinSystemUIProcess.Run("chmod", "+x " + program);
        ui.Call(1, $"AppService.Launch(\"{program}\")");
        WinSystemUIProcess.WaitUntil(() => File.Exists(marker));

        // A unique name keeps runs apart. The value is created first because setting a pref that
        // does not exist returns false, and reading one gives -1.
        var name = "TestPref" + Guid.NewGuid().ToString("N");
        using (var key = Registry.CurrentUser.CreateSubKey(@"Software\Melvodex\Spacetop"))
            key.SetValue(name, 1, RegistryValueKind.DWord);
        try
        {
            Assert.Equal("true", ui.Call(1, $"SettingsService.SetPlayerPrefInt(\"{name}\", 42)"));
            Assert.Equal("42", ui.Call(1, $"SettingsService.GetPlayerPrefInt(\"{name}\")"));
            Assert.Equal("-1", ui.Call(1, "SettingsService.GetPlayerPrefInt(\"NoSuchPref\")"));
            Assert.Equal("false", ui.Call(1, "SettingsService.SetPlayerPrefInt(\"NoSuchPref\", 1)"));
        }
        finally
        {
            // The test value is removed even when an assertion fails.
            using var key = Registry.CurrentUser.CreateSubKey(@"Software\Melvodex\Spacetop");
            key.DeleteValue(name, false);
        }

        // No host program runs: the registration fails, and only the log says so.
        WinSystemUIProcess.WaitUntil(() => ui.Log.Contains("Failed to register native UI window."));
    }

    [Fact]
    public void ContainerHandleAndLauncherActOnWindows()
    {
        using var ui = new WinSystemUIProcess("-route", "welcome");
        ui.WaitForPage("#/welcome");

        // Opening the feedback page makes it page 2, and toggling the launcher opens page 3.
        ui.Call(1, "ContainerHandle.OpenWithSize(\"feedback\", 500, 400)");
        ui.WaitForPage("2 https://system-ui/index.html#/feedback");

        Assert.Equal("false", ui.Call(1, "SystemUIManager.IsLaucherVisible()"));
        ui.Call(1, "SystemUIManager.ToggleLaucher(true)");
        ui.WaitForPage("3 https://system-ui/index.html#/launcher");
        // The launcher page, asked from itself, reports the launcher visible.
        Assert.Equal("true", ui.Call(3, "SystemUIManager.IsLaucherVisible()"));

        ui.Call(1, "ContainerHandle.SetSize(700, 500)");
        // As above, the measured size falls below the 700 by 500 asked for.
        Assert.Matches(Title + @": \(\)  6\d\dx4\d\d\+", WinSystemUIProcess.XWindows());
        ui.Call(1, "ContainerHandle.TopMost(true)");
        ui.Call(1, "ContainerHandle.Show(false)");
        // Show(false) leaves the window unmapped, which xwininfo reports as IsUnMapped.
        Assert.Contains("IsUnMapped", WinSystemUIProcess.Run("xwininfo", "-name " + Title));
        ui.Call(1, "ContainerHandle.Close()");
        // Close takes the window off the X tree; the wait covers the delay.
        WinSystemUIProcess.WaitUntil(() => !WinSystemUIProcess.XWindows().Contains(Title));
    }

    [Fact]
    public void NoBorderWindowHasNoTitleAndKeepsCopyAndPasteInItsContextMenu()
    {
        using var ui = new WinSystemUIProcess("-route", "welcome", "-noBorder");
        ui.WaitForPage("#/welcome");
        // A borderless window has no titled window in the tree.
        Assert.DoesNotContain(Title, WinSystemUIProcess.XWindows());

        // The window is centred on the screen; right-click its middle.
        var screen = WinSystemUIProcess.Run("xdotool", "getdisplaygeometry").Split(' ').Select(int.Parse).ToArray();
        WinSystemUIProcess.Run("xdotool", $"mousemove {screen[0] / 2} {screen[1] / 2} click 3");
        // The stub prints the menu after the ContextMenuRequested handlers have run, so this line
        // shows that of its ten items only copy and paste were kept.
        WinSystemUIProcess.WaitUntil(() => ui.Output.Contains("Context menu: copy, paste"));
    }

    [Theory]
    [InlineData(new string[0], "1 https://system-ui/index.html#/\n")]
    [InlineData(new[] { "-route", "login" }, "1 https://system-ui/index.html\n")]
    public void WindowHidesOnceTheWebViewIsReady(string[] args, string page)
    {
        using var ui = new WinSystemUIProcess(args);
        ui.WaitForPage(page);
        WinSystemUIProcess.WaitUntil(() => WinSystemUIProcess.Run("xwininfo", "-name " + Title).Contains("IsUnMapped"));
    }

    [Theory]
    [InlineData("splash", "Starting up")]
    [InlineData("glassesUpdate", "Updating glasses")]
    public void SpinnerScreenShowsTheMessage(string route, string message)
    {
        // The message follows the route as an argument of its own, and both show up as window
        // names.
        using var ui = new WinSystemUIProcess("-route", route, message);
        WinSystemUIProcess.WaitUntil(() => WinSystemUIProcess.XWindows().Contains($"\"{message}\""));
        Assert.Contains($"\"{route}\"", WinSystemUIProcess.XWindows());
    }

    [Fact]
    public void RestartDialogShowsTitleAndMessageAndItsButtonStartsTheHost()
    {
        using var ui = new WinSystemUIProcess("-dialogRestart", "-dialogRestartTitle", "Title", "-dialogRestartMessage", "Message");
        WinSystemUIProcess.WaitUntil(() => WinSystemUIProcess.XWindows().Contains("\"Restart Spacetop\""));
        Assert.Contains("\"Title\"", WinSystemUIProcess.XWindows());
        Assert.Contains("\"Message\"", WinSystemUIProcess.XWindows());

        var button = WinSystemUIProcess.Run("xdotool", "search --name \"Restart Spacetop\"").Trim();
        // The click lands 10 pixels into the button's own window, and the dialog process then
        // exits.
        WinSystemUIProcess.Run("xdotool", $"mousemove --window {button} 10 10 click 1");
        Assert.True(ui.WaitForExit());

        // The button started the host's stand-in, ..\..\..\Spacetop.exe from the working folder.
        var started = "";
        // The bracket classes match literal dots in a command line, while the pattern's own text
        // does not match itself. The loop keeps the first non-empty pgrep output, and every
        // process it lists is killed.
        WinSystemUIProcess.WaitUntil(() => (started = WinSystemUIProcess.Run("pgrep", "-f \"[.][.]/[.][.]/[.][.]/Spacetop[.]exe\"").Trim()) != "");
        foreach (var id in started.Split('\n'))
            System.Diagnostics.Process.GetProcessById(int.Parse(id)).Kill();
    }

    [Fact]
    public void StartingAWindowKeepsOnlyTheTwoNewestSessionFolders()
    {
        var home = WinSystemUIProcess.NewHome();
        var sessions = Path.Combine(home, "LocalLow", "Melvodex", "Spacetop", "sessions");
        // Five folders made 50 ms apart get increasing write times, session5 being newest.
        for (var i = 1; i <= 5; i++)
        {
            Directory.CreateDirectory(Path.Combine(sessions, "session" + i));
            Thread.Sleep(50);
        }

        using var ui = WinSystemUIProcess.StartIn(home, "-route", "splash", "Starting up");
        // Pruning happens after the window starts, so the count is waited for; only the two newest
        // folders remain.
        WinSystemUIProcess.WaitUntil(() => Directory.GetDirectories(sessions).Length == 2);
        Assert.Equal(new[] { "session4", "session5" }, Directory.GetDirectories(sessions).Select(Path.GetFileName).OrderBy(n => n));
    }
}
