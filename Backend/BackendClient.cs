/*
 * Builds the backend endpoint settings from built-in defaults patched by values under a
 * current-user registry key, checks them against a fixed list of allowed domains and caches them
 * for the process. It also builds HttpClient instances that follow the Windows proxy settings,
 * either a PAC script URL or a manual proxy server, and caches the proxy handler. Calls flow from
 * CheckForUpdate into SendAuthenticatedApiRequest, which gets the config and a bearer token from
 * AuthClient, sets the request URL and sends it. Only SendAuthenticatedApiRequest sends, through
 * BackendClientHttpClient. The static fields cachedConfig and _httpClientHandler are shared by
 * every caller and are filled on first use.
 */
using log4net;
using Microsoft.Win32;
using static Backend.SpaceOsAuthentication;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using System.Threading;

namespace Backend
{
	public class BackendClient
	{
		private static readonly ILog _log = LogManager.GetLogger(typeof(BackendClient));
		public const string NotLoggedInError = "Not logged in. Please login and try again.";

		/// <summary>
		/// Baseline for every registry read; readConfigFromRegistry patches a copy, so these values
		/// stay as written here.
		/// </summary>
		private static readonly BackendConfig defaultConfig = new BackendConfig("prod", "YOUR_CLIENT_ID", "auth.v1.cloud.service.example", "https://web.cloud.service.example/v1/login", "api.cloud.service.example");

		/// <summary>
		/// Null until the first GetBackendConfig call stores a validated config; after that,
		/// registry changes are not picked up until the process restarts.
		/// </summary>
		private static BackendConfig cachedConfig = null;
		private static readonly object lockObj = new object();

		private const string BackendConfigKeyPath = @"Software\Melvodex\Config\Backend";

		/// <summary>
		/// The constructor is private and every member is static, so the class is used only through
		/// its static members.
		/// </summary>
		private BackendClient()
		{
		}

		/// <summary>
		/// Runs once, before any static member of this class is first used, so the
		/// SpaceOsAuthentication logger is set up before anything here logs.
		/// </summary>
		static BackendClient()
		{
			SpaceOsAuthentication.InitLogger();
		}

		/// <summary>
		/// Setters are private, so after construction the values change only through Patch.
		/// </summary>
		public class BackendConfig
		{
			public string EnvName { get; private set; }
			public string ClientId { get; private set; }
			public string AuthServerDomain { get; private set; }
			public string LoginPageUrl { get; private set; }
			public string BackendApiDomain { get; private set; }
			public BackendConfig(string envName, string clientId, string authServerDomain, string loginPageUrl, string backendApiDomain)
			{
				EnvName = envName;
				ClientId = clientId;
				AuthServerDomain = authServerDomain;
				LoginPageUrl = loginPageUrl;
				BackendApiDomain = backendApiDomain;
			}
			/// <summary>
			/// Copy constructor, used so that registry patches land on a copy and not on
			/// defaultConfig.
			/// </summary>
			public BackendConfig(BackendConfig cfg)
			{
				EnvName = cfg.EnvName;
				ClientId = cfg.ClientId;
				AuthServerDomain = cfg.AuthServerDomain;
				LoginPageUrl = cfg.LoginPageUrl;
				BackendApiDomain = cfg.BackendApiDomain;
			}
			/// <summary>
			/// A null argument keeps the current value, but an empty string overwrites it.
			/// ValidateValues then rejects that empty string, since "" neither equals an allowed
			/// domain nor ends with "." plus one.
			/// </summary>
			public void Patch(string envName, string clientId, string authServerDomain, string loginPageUrl, string backendApiDomain)
			{
				if (envName != null)
				{
					EnvName = envName;
				}
				if (clientId != null)
				{
					ClientId = clientId;
				}
				if (authServerDomain != null)
				{
					AuthServerDomain = authServerDomain;
				}
				if (loginPageUrl != null)
				{
					LoginPageUrl = loginPageUrl;
				}
				if (backendApiDomain != null)
				{
					BackendApiDomain = backendApiDomain;
				}
			}

			/// <summary>
			/// Base domains that every configured host must equal or sit below.
			/// </summary>
			static private readonly string[] allowedDomains = new string[] { "vendor.example", "service.example", "demo.example" };
			/// <summary>
			/// An allowed domain or a name below it: "api.service.example" passes, but
			/// "myservice.example" does not.
			/// </summary>
			static private bool validateDomain(string domain)
			{
				foreach (var allowedDomain in allowedDomains)
				{
					if (domain == allowedDomain || domain.EndsWith("." + allowedDomain))
					{
						return true;
					}
				}
				return false;
			}

			/// <summary>
			/// Returns false on the first failed check. Domains are checked first, then
			/// LoginPageUrl's host, then AuthServerDomain, and last that all five values are
			/// non-empty. Values from readConfigFromRegistry are never null, because the defaults
			/// are non-null and Patch skips nulls.
			/// </summary>
			public bool ValidateValues()
			{
				if (!validateDomain(BackendApiDomain))
				{
					return false;
				}

				try
				{
					// A relative or malformed URL makes the Uri constructor throw
					// UriFormatException, which counts as invalid. The default login URL's host,
					// web.cloud.service.example, passes through its ".service.example" suffix.
					Uri u = new Uri(LoginPageUrl);
					if (!validateDomain(u.Host))
					{
						return false;
					}
				}
				catch (UriFormatException)
				{
					return false;
				}

				if (!validateDomain(AuthServerDomain))
				{
					return false;
				}

				return !string.IsNullOrEmpty(EnvName) &&
						!string.IsNullOrEmpty(ClientId) &&
						!string.IsNullOrEmpty(AuthServerDomain) &&
						!string.IsNullOrEmpty(LoginPageUrl) &&
						!string.IsNullOrEmpty(BackendApiDomain);
			}
		}

		/// <summary>
		/// Callers that reach this property get a fresh HttpClient on each read and do not share
		/// one client instance.
		/// </summary>
		public static HttpClient BackendClientHttpClient
		{
			// Each read builds a new HttpClient; once a proxy handler exists, every client shares
			// it, and without proxy settings they share the direct handler.
			get { return CreateHttpClientWithSystemProxy(); }
		}

		/// <summary>
		/// Replacements run in order: IP addresses, then ":digits", then runs of 20 or more letters
		/// and digits. For example, "proxy.corp:8080" becomes "proxy.corp:xxxx", and a 32-character
		/// token becomes "***MASKED***". Null and empty input are returned unchanged.
		/// </summary>
		private static String MaskSensitiveInfo(string input)
		{
			if (string.IsNullOrEmpty(input))
				return input;

			// Mask IP addresses
			string ipPattern = @"\b(?:\d{1,3}\.){3}\d{1,3}\b";
			string masked = Regex.Replace(input, ipPattern, "xxx.xxx.xxx.xxx");

			// Mask ports (numbers after colon)
			string portPattern = @":\d+";
			masked = Regex.Replace(masked, portPattern, ":xxxx");

			// Mask potential keys or tokens (long alphanumeric strings)
			string keyPattern = @"[a-zA-Z0-9]{20,}";
			masked = Regex.Replace(masked, keyPattern, "***MASKED***");

			return masked;
		}

		private class ProxySettings
		{
			public bool ProxyEnabled { get; set; }
			public string PacUrl { get; set; }
			public string ProxyServer { get; set; }
			public string ProxyBypass { get; set; }
		}

		/// <summary>
		/// Current-user settings come first. When AutoConfigURL is set there, the manual proxy
		/// values are not read. The local-machine key is consulted only when the current user gave
		/// neither a PAC URL nor a proxy server. In that case its ProxyEnable value replaces the
		/// current user's unless it also has a PAC URL.
		/// </summary>
		private static ProxySettings GetProxySettingsFromRegistry()
		{
			var settings = new ProxySettings();

			using (var currentUserKey = Registry.CurrentUser.OpenSubKey(
				@"Software\Microsoft\Windows\CurrentVersion\Internet Settings"))
			using (var localMachineKey = Registry.LocalMachine.OpenSubKey(
				@"Software\Microsoft\Windows\CurrentVersion\Internet Settings"))
			{
				if (currentUserKey != null)
				{
					settings.PacUrl = currentUserKey.GetValue("AutoConfigURL") as string;
					if (string.IsNullOrEmpty(settings.PacUrl))
					{
						// ProxyEnable defaults to 0 when absent, so a missing value reads as
						// disabled.
						settings.ProxyEnabled = Convert.ToInt32(
							currentUserKey.GetValue("ProxyEnable", 0)) == 1;
						settings.ProxyServer = currentUserKey.GetValue("ProxyServer") as string;
						settings.ProxyBypass = currentUserKey.GetValue("ProxyOverride") as string;
					}
				}

				// If no current user settings, try local machine
				if (string.IsNullOrEmpty(settings.PacUrl) &&
					string.IsNullOrEmpty(settings.ProxyServer) &&
					localMachineKey != null)
				{
					settings.PacUrl = localMachineKey.GetValue("AutoConfigURL") as string;
					if (string.IsNullOrEmpty(settings.PacUrl))
					{
						settings.ProxyEnabled = Convert.ToInt32(
							localMachineKey.GetValue("ProxyEnable", 0)) == 1;
						settings.ProxyServer = localMachineKey.GetValue("ProxyServer") as string;
						settings.ProxyBypass = localMachineKey.GetValue("ProxyOverride") as string;
					}
				}
			}

			_log.Info($"Windows proxy settings - Proxy Enabled: {settings.ProxyEnabled}, " +
					 $"PAC URL: {MaskSensitiveInfo(settings.PacUrl ?? "null")}, " +
					 $"Server: {MaskSensitiveInfo(settings.ProxyServer ?? "null")}, " +
					 $"Bypass: {MaskSensitiveInfo(settings.ProxyBypass ?? "null")}");

			return settings;
		}

		/// <summary>
		/// Returns null when there is neither an enabled manual proxy nor a PAC URL. A PAC URL
		/// takes priority over a manual server. The PAC script is not evaluated; only the first
		/// "PROXY host:port" text in it is used. Any failure while fetching or parsing only logs,
		/// and the handler comes back with no Proxy assigned.
		/// </summary>
		private static HttpClientHandler CreateHttpClientHandler()
		{
			var handler = new HttpClientHandler
			{
				UseProxy = true,
				UseDefaultCredentials = true,
				AutomaticDecompression = System.Net.DecompressionMethods.GZip |
									   System.Net.DecompressionMethods.Deflate
			};

			var settings = GetProxySettingsFromRegistry();

			// With ProxyEnabled true but no server and no PAC URL, neither branch below assigns a
			// proxy, and a handler without Proxy is returned.
			if (!settings.ProxyEnabled && string.IsNullOrEmpty(settings.PacUrl))
				return null;

			if (!string.IsNullOrEmpty(settings.PacUrl))
			{
				try
				{
					using (var client = new WebClient())
					{
						// Add timeout for PAC script download
						int timeoutMs = 5000; // 5 seconds timeout
						string pacContent = null;
						var cts = new CancellationTokenSource();

						try
						{
							// Create a task that will timeout if the PAC URL doesn't respond
							var task = System.Threading.Tasks.Task.Run(() => client.DownloadString(settings.PacUrl), cts.Token);
							// Wait returns false after 5000 ms. The TimeoutException thrown below
							// is caught by the inner catch, so a slow PAC server only produces a
							// warning. If DownloadString itself throws, Wait rethrows it wrapped
							// in an AggregateException, which also lands in the general catch.
							if (task.Wait(timeoutMs))
							{
								pacContent = task.Result;
							}
							else
							{
								cts.Cancel();
								throw new System.TimeoutException($"PAC script download timed out after {timeoutMs} ms");
							}
							var match = Regex.Match(pacContent, @"PROXY\s+([^:]+):(\d+)");
							if (match.Success)
							{
								string proxyHost = match.Groups[1].Value;
								string proxyPort = match.Groups[2].Value;
								string proxyUrl = $"http://{proxyHost}:{proxyPort}";

								_log.Info($"Using proxy server from PAC script: {MaskSensitiveInfo(proxyUrl)}");

								handler.Proxy = new WebProxy(proxyUrl)
								{
									BypassProxyOnLocal = true,
									UseDefaultCredentials = true
								};
							}
							else
							{
								_log.Warn($"No proxy configuration found in PAC script");
							}
						}
						catch (WebException e)
						{
							_log.Warn("WEB EXCEPTION: " + e.Message);
						}
						catch (Exception e)
						{
							_log.Warn("EXCEPTION: " + e.Message);
						}
					}
				}
				catch (Exception ex)
				{
					_log.Warn("Failed to configure proxy from PAC script: " + ex.Message, ex);
				}
			}
			else if (settings.ProxyEnabled && !string.IsNullOrEmpty(settings.ProxyServer))
			{
				_log.Info($"Using direct proxy server: {MaskSensitiveInfo(settings.ProxyServer)}");
				handler.Proxy = CreateWebProxy(settings.ProxyServer, settings.ProxyBypass);
			}

			// Applies to both the PAC-derived and the manual proxy, so the proxy is given the
			// logged-on user's network credentials.
			if (handler.Proxy != null)
			{
				handler.Proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
			}

			return handler;
		}

		/// <summary>
		/// BypassProxyOnLocal is always set, so local addresses skip the proxy even when the
		/// registry bypass list is empty.
		/// </summary>
		private static WebProxy CreateWebProxy(string proxyServer, string proxyBypass)
		{
			var webProxy = new WebProxy(proxyServer)
			{
				BypassProxyOnLocal = true,
				UseDefaultCredentials = true
			};

			if (!string.IsNullOrEmpty(proxyBypass))
			{
				// ProxyOverride entries are separated by semicolons and use * as a wildcard, while
				// BypassList takes regular expressions. "localhost; *.corp ;" becomes
				// ["localhost", ".*\.corp"].
				var bypassList = proxyBypass
					.Split(';')
					.Where(s => !string.IsNullOrWhiteSpace(s))
					.Select(s => Regex.Escape(s.Trim()).Replace(@"\*", ".*"))
					.ToArray();

				// A bypass string made only of separators or spaces, such as "; ;", yields an
				// empty array, and BypassList is left unset.
				if (bypassList.Length > 0)
				{
					webProxy.BypassList = bypassList;
					_log.Info($"Configured proxy bypass list: {string.Join(", ", bypassList.Select(MaskSensitiveInfo))}");
				}
			}

			return webProxy;
		}

		/// <summary>
		/// Set at most once, by CreateHttpClientWithSystemProxy, when proxy or PAC settings exist.
		/// Once set, every later client reuses it without reading the registry.
		/// SendAuthenticatedApiRequest reads its Proxy only to log which proxy applies.
		/// </summary>
		private static HttpClientHandler _httpClientHandler = null;
		/// <summary>
		/// The handler of the clients built without proxy settings, shared like the proxy handler.
		/// </summary>
		private static readonly HttpClientHandler _directHttpClientHandler = new HttpClientHandler();
			
		/// <summary>
		/// The condition below mirrors the one inside CreateHttpClientHandler, so the registry is
		/// read twice when a handler is first built. In that branch the handler comes back non-null
		/// unless an exception is thrown.
		/// </summary>
		private static HttpClient CreateHttpClientWithSystemProxy()
		{
			if (_httpClientHandler != null)
			{
				_log.Debug("using cached http client");
				return new HttpClient(_httpClientHandler);
			}
		
			try
			{
				var proxySettings = GetProxySettingsFromRegistry();
				if (proxySettings.ProxyEnabled || !string.IsNullOrEmpty(proxySettings.PacUrl))
				{
					_httpClientHandler = CreateHttpClientHandler();
				}
				if (_httpClientHandler != null)
				{
					_log.Info("Successfully created HttpClient with system proxy settings");
					return new HttpClient(_httpClientHandler);
				}

				// Without proxy settings no proxy handler is cached, so the registry is read again on
				// every call.
				return new HttpClient(_directHttpClientHandler);

			}
			catch (Exception ex)
			{
				_log.Error("Failed to create HttpClient with proxy settings: " + ex.Message, ex);
				if (ex.InnerException != null)
				{
					_log.Error("Inner exception: " + ex.InnerException.Message, ex.InnerException);
				}
				_log.Warn("Falling back to non-proxy client");

				// Only this fallback client sets a timeout, 30 seconds, and it uses a new default
				// handler rather than either shared one.
				return new HttpClient()
				{
					Timeout = TimeSpan.FromSeconds(30)
				};
			}
		}

		/// <summary>
		/// Every value comes from the current-user key only. If any one of the five values is
		/// present, EnvName defaults to "custom". For example, a key holding only BackendApiDomain
		/// "api.demo.example" yields EnvName "custom", that domain and the built-in defaults for
		/// the rest.
		/// </summary>
		private static BackendConfig readConfigFromRegistry()
		{
			_log.Debug("Reading backend configuration from registry");
			BackendConfig config = new BackendConfig(defaultConfig);
			using (RegistryKey backendConfigKey = Registry.CurrentUser.OpenSubKey(BackendConfigKeyPath))
			{
				if (backendConfigKey == null)
				{
					_log.Debug("No custom configuration found in registry, using default config");
					return config;
				}

				bool foundConfigInRegistry = false;

				string envNameValue = backendConfigKey.GetValue("EnvName") as string;
				string clientIdValue = backendConfigKey.GetValue("ClientId") as string;
				string authServerDomainValue = backendConfigKey.GetValue("AuthServerDomain") as string;
				string loginPageUrlValue = backendConfigKey.GetValue("LoginPageUrl") as string;
				string backendApiDomainValue = backendConfigKey.GetValue("BackendApiDomain") as string;

				_log.Debug($"Registry values - EnvName: {envNameValue}, ClientId: {MaskSensitiveInfo(clientIdValue ?? "null")}, AuthServerDomain: {authServerDomainValue}, LoginPageUrl: {loginPageUrlValue}, BackendApiDomain: {backendApiDomainValue}");

				if (envNameValue != null || clientIdValue != null ||
					authServerDomainValue != null || loginPageUrlValue != null ||
					backendApiDomainValue != null)
				{
					foundConfigInRegistry = true;
				}

				if (envNameValue == null && foundConfigInRegistry)
				{
					envNameValue = "custom";
					_log.Debug("Setting environment name to 'custom' as custom configuration was found");
				}

				if (foundConfigInRegistry)
				{
					config.Patch(envNameValue, clientIdValue, authServerDomainValue, loginPageUrlValue, backendApiDomainValue);
					_log.Info("Configuration patched with values from registry");
				}
			}

			return config;
		}

		/// <summary>
		/// An invalid config ends the process with exit code 1 instead of returning. Reading and
		/// validation happen outside the lock, so two threads may both read the registry. Only the
		/// first result is stored, and both return cachedConfig.
		/// </summary>
		public static BackendConfig GetBackendConfig()
		{
			_log.Debug("Getting backend configuration");
			if (cachedConfig == null)
			{
				_log.Debug("No cached config found, reading from registry");
				BackendConfig config = readConfigFromRegistry();
				if (!config.ValidateValues())
				{
					_log.Error("Invalid backend configuration detected");
					System.Environment.Exit(1);
				}
				lock (lockObj)
				{
					// Check again inside the lock
					if (cachedConfig == null)
					{
						cachedConfig = config;
						_log.Info($"Backend configuration loaded successfully. Environment: {config.EnvName}");
					}
				}
			}
			else
			{
				_log.Debug("Using cached backend configuration");
			}
			return cachedConfig;
		}

		/// <summary>
		/// Returns either a response with a null error or a null response with an error message.
		/// Every exception is caught and turned into the message, and NotLoggedInError marks a
		/// missing token.
		/// </summary>
		public static async System.Threading.Tasks.Task<(HttpResponseMessage response, string error)> SendAuthenticatedApiRequest(
			string path,
			HttpRequestMessage request)
		{
			try
			{
				var authClientConfig = new AuthClientConfig
				{
					CustomProtocolScheme = "spacetop",
					BackendConfig = GetBackendConfig()
				};
				var authClient = new AuthClient(authClientConfig);

				// Get the access token
				var token = await authClient.GetAccessToken(600);
				if (token == null)
				{
					_log.Warn("Failed to get access token - user not logged in");
					return (null, NotLoggedInError);
				}

				// Reflects only a handler cached by an earlier client creation; the client used
				// below is created after this log line.
				if (_httpClientHandler?.Proxy != null)
				{
					var url = "https://" + GetBackendConfig().BackendApiDomain;
					var proxyUri = _httpClientHandler.Proxy.GetProxy(new Uri(url));
					_log.Info($"Using proxy: {MaskSensitiveInfo(proxyUri.ToString())}");
				}
				else
				{
					_log.Info("No proxy configured");
				}

				// Construct the API URL
				var apiUrl = "https://" + GetBackendConfig().BackendApiDomain + '/' + path;
				_log.Debug($"Sending authenticated request to: {apiUrl}");

				// Overwrites whatever URI the caller put on the request, such as the empty one
				// from CheckForUpdate.
				request.RequestUri = new Uri(apiUrl);

				// Set the authorization header
				request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);

				// Send the request
				var response = await BackendClientHttpClient.SendAsync(request);
				return (response, null);
			}
			catch (HttpRequestException ex)
			{
				string errorMessage = $"Failed to get response from server: {ex.Message}";
				if (ex.InnerException != null)
				{
					errorMessage += $"\nInner Exception: {ex.InnerException.Message}";
				}
				_log.Error($"HTTP Request Error: {errorMessage}", ex);
				return (null, errorMessage);
			}
			catch (Exception ex)
			{
				string errorMessage = $"Unexpected error: {ex.Message}";
				if (ex.InnerException != null)
				{
					errorMessage += $"\nInner Exception: {ex.InnerException.Message}";
				}
				_log.Error($"Unexpected Error: {errorMessage}", ex);
				return (null, errorMessage);
			}
		}
		/// <summary>
		/// Every outcome is a string: the response body on success, or a readable error message
		/// otherwise. Callers cannot tell the two apart by type. A user profile id is required
		/// before any request is sent. The request body is JSON with the current version and CPU
		/// type.
		/// </summary>
		public static async System.Threading.Tasks.Task<string> CheckForUpdate(string currentVersion, string cpuVersion)
		{
			_log.Debug($"Checking for updates. Current version: {currentVersion}, CPU version: {cpuVersion}");
			try
			{
				_log.Debug("Initializing AuthClient for update check");
				var authClientConfig = new AuthClientConfig
				{
					CustomProtocolScheme = "spacetop",
					BackendConfig = GetBackendConfig()
				};
				var authClient = new AuthClient(authClientConfig);

				_log.Debug("Getting user profile");
				var melvodexId = authClient.GetUserProfile()?.MelvodexId;
				if (string.IsNullOrEmpty(melvodexId))
				{
					_log.Warn("Update check failed - User is not logged in");
					return "Can't get Melvodex Id - User is not logged in";
				}

				_log.Debug($"User profile retrieved successfully. MelvodexId: {melvodexId}");

				string path = "api/v3/sw/versions/latest/get";
				string content = $"{{\"currentSwVersion\":\"{currentVersion}\",\"cpuType\":\"{cpuVersion}\"}}";
				_log.Debug($"Preparing update check request with content: {content}");

				var request = new HttpRequestMessage(HttpMethod.Post, "")
				{
					Content = new StringContent(content)
				};
				request.Content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

				_log.Debug("Sending update check request");
				var (response, error) = await SendAuthenticatedApiRequest(path, request);

				if (error != null)
				{
					// Matches the constant returned by SendAuthenticatedApiRequest when no token
					// is available.
					if (error == NotLoggedInError)
					{
						_log.Warn("Update check failed - User is not logged in");
						return "User is not logged in";
					}
					_log.Error($"Update check failed: {error}");
					return $"Failed to query new version from the backend: {error}";
				}

				if (response == null)
				{
					_log.Error("Update check failed - HTTP response is null");
					return "Internal Error: Http response is null";
				}

				// A 404 is checked before the general status check, so it gets its own message
				// instead of the reason phrase.
				if (response.StatusCode == HttpStatusCode.NotFound)
				{
					_log.Warn("Update check failed - No update handler found");
					return "Could not find any update handler";
				}

				if (!response.IsSuccessStatusCode)
				{
					_log.Error($"Update check failed with status code: {response.StatusCode}, reason: {response.ReasonPhrase}");
					return response.ReasonPhrase;
				}

				var responseData = await response.Content.ReadAsStringAsync();
				_log.Debug($"Update check response received: {responseData}");
				return responseData;
			}
			catch (Exception ex)
			{
				_log.Error($"Unexpected error during update check: {ex.Message}", ex);
				return $"Unexpected error {ex.Message}";
			}
		}
	}
}
