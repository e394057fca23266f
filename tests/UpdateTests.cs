/*
 * Checks that CheckForUpdates on page 1 refuses before sign-in and, after LogIn, returns a
 * download page.
 */
using Xunit;

[Collection("Backend")]
public class UpdateTests
{
    [Fact]
    public void UpdateCheckGivesTheDownloadPageForAnOlderHostOnlyWhenSignedIn()
    {
        using var host = new HostStandIn();
        using var ui = LoginTests.Welcome(out _, out var opened);
        Assert.Equal("\"Can't get Melvodex Id - User is not logged in\"", ui.Call(1, "UpdateService.CheckForUpdates()"));

        LoginTests.LogIn(ui, opened);

        // The host's stand-in is 1.4.2; stubs/backend/versions.json has 1.5.0 as the latest.
        var downloadPage = System.Runtime.InteropServices.RuntimeInformation.OSArchitecture.ToString().ToLowerInvariant();
        // OSArchitecture gives names such as X64 or Arm64, so the expected page ends in x64 or
        // arm64.
        Assert.Equal($"\"https://web.cloud.service.example/download/{downloadPage}\"", ui.Call(1, "UpdateService.CheckForUpdates()"));
    }
}
