using System.Net;
using System.Net.Sockets;
using Backend;
using Microsoft.Win32;
using Xunit;
using static Backend.SpaceOsAuthentication;

[Collection("Backend")]
public class AuthRulesTests
{
    /// <summary>
    /// Static field initializers run in text order and before the static constructor body, so Home
    /// exists before Browser writes its script into it.
    /// </summary>
    private static readonly string Home = WinSystemUIProcess.NewHome();
    private static readonly string Opened = LoginTests.Browser(Home);

    static AuthRulesTests()
    {
        // Keeps this process's token store (LocalApplicationData/Melvodex) in a folder of its own.
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Home, "share"));
    }

    /// <summary>
    /// Each call makes a new client, yet a new client with the same ID sees the tokens an earlier
    /// one stored, so what carries over lives in the token store.
    /// </summary>
    private static AuthClient Client(string clientId = "YOUR_CLIENT_ID") => new AuthClient(new AuthClientConfig
    {
        CustomProtocolScheme = "spacetop",
        BackendConfig = new BackendClient.BackendConfig("test", clientId, "auth.v1.cloud.service.example", "https://web.cloud.service.example/v1/login", "api.cloud.service.example"),
    });

    /// <summary>
    /// Deleting the file first makes OpenedUrl wait for this login's URL instead of returning the
    /// one left by an earlier login.
    /// </summary>
    private static string StartLogin(AuthClient client)
    {
        File.Delete(Opened);
        client.StartLogin();
        return LoginTests.OpenedUrl(Opened);
    }

    [Fact]
    public async Task TokensAreRefreshedNearExpiryAndRefusedForAnotherClient()
    {
        var client = Client();
        var profile = await client.ProcessLoginCallback(BackendStandIn.OpenLoginPage(StartLogin(client)));
        Assert.Equal("Test User", profile.Name);
        Assert.Equal("test.user@service.example", client.GetUserProfile().Email);

        // A token with more than 60 seconds left comes back unchanged on a second call. Asking for
        // 2 * 3600 = 7200 seconds of life is more than it has left, so a new token is fetched.
        var token = await client.GetAccessToken(60);
        Assert.Equal(token, await client.GetAccessToken(60));
        var refreshed = await client.GetAccessToken(2 * 3600);
        Assert.NotEqual(token, refreshed);
        // A fresh client with the same ID gets the refreshed token, which shows the refresh was
        // written to the store.
        Assert.Equal(refreshed, await Client().GetAccessToken(60));

        // Stored tokens and profile belong to the client ID that obtained them: a client with
        // another ID gets null for both.
        var other = Client("another-client");
        Assert.Null(await other.GetAccessToken(60));
        Assert.Null(other.GetUserProfile());
    }

    [Fact]
    public async Task EachLoginHasItsOwnChallengeAndACodeForAnotherIsRefused()
    {
        var client = Client();
        var first = new Uri(StartLogin(client));
        // A second StartLogin replaces the first one's state. Its URL carries a new challenge of
        // 43 base64url characters, the length of a 32-byte value without padding.
        var second = new Uri(StartLogin(client));
        var challenge = System.Web.HttpUtility.ParseQueryString(second.Query)["challenge"];
        Assert.Matches("^[A-Za-z0-9_-]{43}$", challenge);
        Assert.NotEqual(System.Web.HttpUtility.ParseQueryString(first.Query)["challenge"], challenge);
        Assert.Equal("spacetop", System.Web.HttpUtility.ParseQueryString(second.Query)["source"]);

        // The code of the first login was issued for the first challenge, whose verifier is gone.
        await Assert.ThrowsAnyAsync<Exception>(() => client.ProcessLoginCallback(BackendStandIn.OpenLoginPage(first.ToString())));
        // A callback whose code holds a semicolon is refused too.
        await Assert.ThrowsAnyAsync<Exception>(() => client.ProcessLoginCallback("spacetop://callback?code=a;b"));
    }

    [Theory]
    [InlineData("api.cloud.service.example", "https://web.cloud.service.example/v1/login", "auth.cloud.service.example", true)]
    [InlineData("api.elsewhere.org", "https://web.cloud.service.example/v1/login", "auth.cloud.service.example", false)]
    [InlineData("api.cloud.notservice.example", "https://web.cloud.service.example/v1/login", "auth.cloud.service.example", false)]
    [InlineData("api.cloud.service.example", "https://login.elsewhere.org/v1/login", "auth.cloud.service.example", false)]
    [InlineData("api.cloud.service.example", "https://web.notservice.example/v1/login", "auth.cloud.service.example", false)]
    [InlineData("api.cloud.service.example", "https://web.cloud.service.example/v1/login", "auth.elsewhere.org", false)]
    [InlineData("api.cloud.service.example", "/v1/login", "auth.cloud.service.example", false)]
    [InlineData("api.cloud.service.example", "", "auth.cloud.service.example", false)]
    public void ConfigIsValidOnlyWithAllowedDomainsAndAllValues(string apiDomain, string loginPageUrl, string authDomain, bool valid)
    {
        // Patch gets null for the first two values, so the environment and client ID stay as
        // built, and each row changes one domain or the login URL. The rows with notservice end in
        // the allowed domain's text yet must fail, so a bare suffix match would not pass. A
        // relative or empty login URL fails as well.
        var config = new BackendClient.BackendConfig("prod", "client", "auth.cloud.service.example", "https://web.cloud.service.example/v1/login", "api.cloud.service.example");
        config.Patch(null, null, authDomain, loginPageUrl, apiDomain);
        Assert.Equal("client", config.ClientId);
        Assert.Equal(valid, config.ValidateValues());
    }

    [Fact]
    public async Task RegistryProxySettingsRouteTheBackendClient()
    {
        // Port 0 lets the system pick a free port, which is read back from LocalEndpoint for the
        // proxy setting.
        var proxy = new TcpListener(IPAddress.Loopback, 0);
        proxy.Start();
        const string settingsKey = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings";
        using (var key = Registry.CurrentUser.CreateSubKey(settingsKey))
        {
            key.SetValue("ProxyEnable", 1, RegistryValueKind.DWord);
            key.SetValue("ProxyServer", "http://127.0.0.1:" + ((IPEndPoint)proxy.LocalEndpoint).Port);
            // The override list has spaces around its entries and an empty last entry, and *.corp
            // must still be bypassed.
            key.SetValue("ProxyOverride", "localhost; *.corp ;");
        }
        // BackendClient keeps its handler for the process, so it is read in a domain of its own.
        var domain = AppDomain.CreateDomain("proxy", null, AppDomain.CurrentDomain.SetupInformation);
        try
        {
            // ProxyProbe derives from MarshalByRefObject, so the object lives in the new domain
            // and Get runs there. The backend's handler is first built in that domain, after the
            // registry values are written.
            var probe = (ProxyProbe)domain.CreateInstanceAndUnwrap(typeof(ProxyProbe).Assembly.FullName, typeof(ProxyProbe).FullName);
            // *.corp is bypassed, so the first request that reaches the proxy is the second one.
            probe.Get("http://build.corp/probe");
            probe.Get("http://downloads.service.example/probe");
            // Accepting only after both sends still works, because pending connections queue on
            // the listener.
            var accepted = proxy.AcceptTcpClientAsync();
            // WhenAny returns the accept task itself only when a connection arrives within 10
            // seconds.
            Assert.Same(accepted, await Task.WhenAny(accepted, Task.Delay(10000)));
            using var connection = await accepted;
            // A request sent through an HTTP proxy names the absolute URL in its request line, and
            // that line is what arrives here.
            Assert.Equal("GET http://downloads.service.example/probe HTTP/1.1", new StreamReader(connection.GetStream()).ReadLine());
        }
        finally
        {
            // Cleanup turns the proxy off and removes its values even after a failed assertion, so
            // later tests reach the backend directly. The false argument keeps DeleteValue from
            // throwing when a value is absent.
            AppDomain.Unload(domain);
            proxy.Stop();
            using var key = Registry.CurrentUser.CreateSubKey(settingsKey);
            key.SetValue("ProxyEnable", 0, RegistryValueKind.DWord);
            key.DeleteValue("ProxyServer", false);
            key.DeleteValue("ProxyOverride", false);
        }
    }

    [Fact]
    public void RegistryConfigPatchesTheDefaultsAndAnOutsideApiDomainEndsTheProgram()
    {
        const string configKey = @"Software\Melvodex\Config\Backend";
        try
        {
            // Only ClientId is patched, and the program then reports a custom environment.
            using (var key = Registry.CurrentUser.CreateSubKey(configKey))
                key.SetValue("ClientId", "patched-client");
            using (var ui = new WinSystemUIProcess("-route", "welcome"))
                WinSystemUIProcess.WaitUntil(() => ui.Log.Contains("Backend configuration loaded successfully. Environment: custom"));

            // ClientId is still set. Adding an API domain outside the allowed ones makes the
            // program exit with code 1.
            using (var key = Registry.CurrentUser.CreateSubKey(configKey))
                key.SetValue("BackendApiDomain", "api.elsewhere.org");
            using (var ui = new WinSystemUIProcess("-route", "welcome"))
            {
                Assert.True(ui.WaitForExit());
                Assert.Equal(1, ui.ExitCode);
            }
        }
        finally
        {
            // Passing false keeps DeleteSubKeyTree from throwing when the key was never created.
            Registry.CurrentUser.DeleteSubKeyTree(configKey, false);
        }
    }

    /// <summary>
    /// Get starts the request without awaiting it; the test sees the request only at the proxy
    /// listener.
    /// </summary>
    public class ProxyProbe : MarshalByRefObject
    {
        public void Get(string url) => BackendClient.BackendClientHttpClient.GetAsync(url);
    }
}
