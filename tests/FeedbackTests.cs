using System.IO.Compression;
using System.Text.Json;
using NativeCode;
using Xunit;

[Collection("Backend")]
public class FeedbackTests
{
    // A 1x1 PNG.
    private const string Png = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4z8AAAAMBAQDJ/pLvAAAAAElFTkSuQmCC";

    /// <summary>
    /// Single throws when no kept file, or more than one, holds the text, so the text passed in has
    /// to be unique.
    /// </summary>
    private static JsonElement KeptFeedback(string content)
    {
        var file = Directory.GetFiles(Path.Combine(BackendStandIn.Kept, "feedback")).Single(f => File.ReadAllText(f).Contains(content));
        return JsonDocument.Parse(File.ReadAllText(file)).RootElement;
    }

    [Fact]
    public void SignedInFeedbackReachesTheBackendAndSignedOutFails()
    {
        using var host = new HostStandIn();
        using var ui = LoginTests.Welcome(out _, out var opened);
        Assert.Equal("false", ui.Call(1, "FeedbackService.IsLoggedin()"));
        LoginTests.LogIn(ui, opened);
        Assert.Equal("true", ui.Call(1, "FeedbackService.IsLoggedin()"));

        var content = "It froze " + Guid.NewGuid();
        Assert.Equal("\"FeedbackSendSuccess\"", ui.Call(1, $"FeedbackService.SendFeedback(\"bug\", \"{content}\", false, false, \"\")"));
        var kept = KeptFeedback(content);
        Assert.Equal("bug", kept.GetProperty("feedbackType").GetString());
        Assert.Equal("Test User", kept.GetProperty("userName").GetString());
        Assert.Equal("test.user@service.example", kept.GetProperty("email").GetString());
        Assert.Equal("1.4.2", kept.GetProperty("productVersion").GetString());
        Assert.Equal(System.Runtime.InteropServices.RuntimeInformation.OSArchitecture.ToString(), kept.GetProperty("hostInfo").GetString());
        // With no attachment the feedback has no parts.
        Assert.Equal(0, kept.GetProperty("numOfParts").GetInt32());

        ui.Call(1, "LoginService.Logout()");
        Assert.Equal("false", ui.Call(1, "FeedbackService.IsLoggedin()"));
        // After logout the same call returns SendFailed.
        Assert.Equal("\"SendFailed\"", ui.Call(1, "FeedbackService.SendFeedback(\"bug\", \"Signed out\", false, false, \"\")"));
    }

    [Fact]
    public void AttachmentZipsTheNewestSessionsTheLogsAndTheScreenshot()
    {
        using var ui = LoginTests.Welcome(out _, out var opened);
        LoginTests.LogIn(ui, opened);

        // With no session folder there is nothing to upload.
        Assert.Equal("\"FileToUploadNotFound\"", ui.Call(1, "FeedbackService.SendFeedback(\"bug\", \"No sessions\", true, false, \"\")"));

        var sessions = Path.Combine(ui.LocalLow, "sessions");
        // The 50 ms pause gives each folder a later write time, so from oldest to newest they are
        // older, previous, current, session-latest.
        foreach (var (folder, file) in new[] { ("older", "older.txt"), ("previous", "previous.txt"), ("current", "sub/current.txt"), ("session-latest", "latest.txt") })
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(sessions, folder, file)));
            File.WriteAllText(Path.Combine(sessions, folder, file), folder);
            Thread.Sleep(50);
        }
        File.WriteAllText(Path.Combine(ui.LocalLow, "Player.log"), "player");

        var content = "With logs " + Guid.NewGuid();
        Assert.Equal("\"FeedbackSendSuccess\"", ui.Call(1, $"FeedbackService.SendFeedback(\"bug\", \"{content}\", true, true, \"data:image/png;base64,{Png}\")"));

        var kept = KeptFeedback(content);
        Assert.Equal(1, kept.GetProperty("numOfParts").GetInt32());
        // Other tests upload zips of the same name, so the newest by write time is taken.
        var upload = Directory.GetFiles(Path.Combine(BackendStandIn.Kept, "uploads"), "spacetop_log.zip", SearchOption.AllDirectories)
            .OrderBy(File.GetLastWriteTimeUtc).Last();
        using var zip = ZipFile.OpenRead(upload);
        var entries = zip.Entries.Select(e => e.FullName).ToList();
        // The zip holds the files of the folder named current, with their subfolder path. It does
        // not hold the file of session-latest, though that folder is newest. The previous folder
        // comes as a nested zip holding only its own file.
        Assert.Contains("sub/current.txt", entries);
        Assert.DoesNotContain("latest.txt", entries);
        Assert.Contains("Player.log", entries);
        Assert.Contains("WinSystemUI.log", entries);
        // The missing log shows up as an entry whose name is the message about the missing file.
        Assert.Contains("File 'spacetop-prev.log' does not exist", entries);
        Assert.Single(entries, e => e.StartsWith("screenshot."));
        using var previous = new ZipArchive(zip.GetEntry("previousSession.zip").Open());
        Assert.Equal(new[] { "previous.txt" }, previous.Entries.Select(e => e.FullName));
    }

    [Fact]
    public async Task ScreenshotIsSavedFromADataUrlOrPlainBase64AndNotFromOtherText()
    {
        var service = new FeedbackFormService(5);
        var fromDataUrl = await service.SaveBase64EncodedImageToTemp("data:image/png;base64," + Png, "test-screenshot-url");
        Assert.Equal(Convert.FromBase64String(Png), File.ReadAllBytes(fromDataUrl));
        var fromBase64 = await service.SaveBase64EncodedImageToTemp(Png, "test-screenshot-plain");
        Assert.Equal(Convert.FromBase64String(Png), File.ReadAllBytes(fromBase64));
        // Text that is not base64 gives an empty string rather than an exception.
        Assert.Equal("", await service.SaveBase64EncodedImageToTemp("not an image!", "test-screenshot-text"));
    }
}
