using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Serialization;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using Microsoft.IdentityModel.JsonWebTokens;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using log4net.Config;
using System.Net;
using System.Runtime.InteropServices;

namespace Backend
{
    /// <summary>
    /// Backend API for the Spaceship OS authentication.
    /// Used to authenticate the user against the Spaceship OS, and to get the user profile.
    /// </summary>
    public class SpaceOsAuthentication
    {
        // Static constructor to ensure logging is initialized before any other operations
        private static readonly ILog _log;
        private static bool _logInitialized;
        
        /// <summary>
        /// This runs once before the class is first used. InitLogger is called again from each
        /// AuthClient constructor, and the _logInitialized flag turns those later calls into
        /// no-ops.
        /// </summary>
        static SpaceOsAuthentication()
        {
            // Initialize flags
            _logInitialized = false;
            
            _log = LogManager.GetLogger("SpaceOsAuthentication");
            
            // Initialize logger immediately in static constructor
            InitLogger();
            
            _log.Debug("Initializing SpaceOsAuthentication");
        }

        // Helper to mask sensitive information in logs (IP addresses, ports)
        private static string? MaskSensitiveInfo(string? input)
        {
            if (string.IsNullOrEmpty(input)) return input;
            
            // Mask IP addresses and ports
            string urlMasking = Regex.Replace(input, @"\b(?:\d{1,3}\.){3}\d{1,3}\b", "xxx.xxx.xxx.xxx");
            string portMasking = Regex.Replace(urlMasking, @":\d+", ":xxxx");
            
            return portMasking;
        }

        // Static method to initialize the logger
        public static void InitLogger()
        {
            // Check if already initialized
            if (_logInitialized)
            {
                _log.Debug("Logger already initialized, skipping initialization");
                return;
            }
            
            try
            {
                // Step 0: Create logs directory
                string logDirectory = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "..", "LocalLow", "Melvodex", "Spacetop");
                // The path goes up from LocalApplicationData to the sibling LocalLow folder.
                // CreateDirectory does nothing if the folder already exists.
                Directory.CreateDirectory(logDirectory);
                // Define log file path in the same directory
                string logFilePath = Path.Combine(logDirectory, "backend.log");
                
                // Step 1: Create hierarchy and configure logger
                Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
                
                // Step 2: Create and configure RollingFileAppender
                RollingFileAppender fileAppender = new RollingFileAppender()
                {
                    Name = "RollingFileAppender",
                    File = logFilePath,
                    AppendToFile = false,                  // Clear file on application start
                    RollingStyle = RollingFileAppender.RollingMode.Size,
                    MaxSizeRollBackups = 5,                // Number of backup files to keep
                    MaximumFileSize = "10MB",              // Size before rolling over
                    StaticLogFileName = true,              // Use same filename for current log
                    Layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline")
                };
                
                // log4net appenders do not apply the settings assigned above until ActivateOptions
                // is called.
                fileAppender.ActivateOptions();

                // Step 3: Create and configure ConsoleAppender
                ConsoleAppender consoleAppender = new ConsoleAppender()
                {
                    Name = "ConsoleAppender",
                    Layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline")
                };
                
                consoleAppender.ActivateOptions();

                // Step 4: Configure the hierarchy's root logger
                hierarchy.Root.AddAppender(fileAppender);
                hierarchy.Root.AddAppender(consoleAppender);
                hierarchy.Root.Level = Level.All;
                // Marking the repository as configured stops log4net from treating it as
                // unconfigured and dropping events.
                hierarchy.Configured = true;
                
                // Mark as initialized
                _logInitialized = true;
                
                // Test message to verify logging works
                _log.Info("Logger initialization completed successfully");
            }
            catch (System.Exception ex)
            {
                // If logging setup fails, write to console as fallback
                System.Console.WriteLine($"Failed to initialize logger: {ex.Message}");
                _log.Error($"Logger initialization failed: {ex.Message}", ex);
            }
        }

        /// <summary>
        /// The AuthApi configuration.
        /// </summary>
        public class AuthClientConfig
        {
            public string? CustomProtocolScheme;
            public BackendClient.BackendConfig? BackendConfig;
        }

        /// <summary>
        /// The user profile.
        /// </summary>
        public class AuthUserProfile
        {
            public string? GivenName;
            public string? FamilyName;
            public string? Name;
            public string? Email;
            public string? MelvodexId;
        }

        /// <summary>
        /// The authentication client.
        /// Performs the authentication process and manages the tokens.
        /// </summary>
        /// <remarks>
        /// The authentication process is based on the OAuth 2.0 Authorization Code Grant with PKCE.
        ///
        /// The tokens are stored in the secure storage when the user logs in.
        /// A Sha256 challenge is generated from the code verifier and is used to initiate the login process.
        ///
        /// On login the user is redirected to the login page URL with the challenge and the custom protocol scheme.
        ///
        /// After successful login, the login page redirects to the custom protocol URL with the authorization code.
        ///
        /// The authorization code is exchanged for the tokens using the code verifier.
        ///
        /// The tokens are stored in the secure storage.
        ///
        /// User can remain logged in across SpaceOS sessions, because the tokens are stored securely.
        /// </remarks>
        public class AuthClient
        {
            private AuthClientConfig authClientConfig;
            private string? codeVerifier;
            private string? codeChallenge;

            const string securedStoreDir = "Melvodex";
            const string securedStoreFileName = "to-data.bin";

            public AuthClient(AuthClientConfig cfg)
            {
                _log.Debug("Initializing AuthClient");
                
                // Ensure logger is initialized
                InitLogger();

                // BackendConfig is dereferenced without a null check, so a null BackendConfig
                // fails here before the intended exception is thrown.
                if (cfg.BackendConfig.ClientId == null || cfg.BackendConfig.AuthServerDomain == null)
                {
                    _log.Error("Invalid AuthClientConfig.BackendConfig ClientId and Auth0Domain are required");
                    throw new System.Exception("Invalid AuthClientConfig.BackendConfig ClientId and AuthServerDomain are required");
                }

                this.authClientConfig = cfg;
                _log.Info("AuthClient initialized successfully");
            }

            /// <summary>
            /// Start the login process.
            /// </summary>
            /// <remarks>
            /// Opens the login page URL in the default browser (external browser).
            /// </remarks>
            public void StartLogin()
            {
                _log.Info("Starting Login process");
                
                // Generate a code verifier
                this.codeVerifier = generateCodeVerifier();

                // Generate Sha256 challenge from the code verifier
                this.codeChallenge = generateSha256Challenge(this.codeVerifier);

                // Define login page URL (return user to the custom protocol scheme after authentication)
                string url = this.authClientConfig.BackendConfig.LoginPageUrl + "?challenge=" + codeChallenge + "&source=" + authClientConfig.CustomProtocolScheme;
                
                _log.Debug($"Generated login URL with challenge: {MaskSensitiveInfo(codeChallenge)}");

                // Open the login page in the browser. Mono's shell execute does not hand a URL to
                // the system's handler, which is xdg-open off Windows, so there it is started itself.
                bool isWindows = RuntimeInformation.IsOSPlatform(OSPlatform.Windows);
                Process.Start(new ProcessStartInfo
                {
                    FileName = isWindows ? url : "xdg-open",
                    Arguments = isWindows ? "" : url,
                    UseShellExecute = true // This is required to open URL in default browser
                });
                
                _log.Info("Login page opened in browser");
            }

            /// <summary>
            /// Process the login callback.
            /// </summary>
            public async Task<AuthUserProfile> ProcessLoginCallback(string url)
            {
                _log.Debug("Processing login callback");
                
                // Parse the URL
                Uri uri = new Uri(url);
                var query = HttpUtility.ParseQueryString(uri.Query);
                string? authCode = query.Get("code");

                // Check if the authorization code is present
                if (authCode == null)
                {
                    _log.Error("No authorization code received in callback");
                    throw new System.Exception("No authorization code received");
                }

                // A semicolon in the code value is treated as more than one code, and the callback
                // is rejected before any token exchange is made.
                if (authCode.Contains(';'))
                {
                    _log.Error("Multiple authorization codes received in callback");
                    throw new System.Exception("Multiple authorization codes received");
                }

                _log.Debug("Authorization code received, exchanging for tokens");
                
                // Exchange the authorization code for the tokens
                var tokenResponse = await this.exchangeAuthCodeForTokens(authCode);
                
                _log.Debug("Successfully exchanged authorization code for tokens");

                // Get the expiration time
                long expirationTime = getExpirationTime(tokenResponse.access_token!);
                _log.Debug($"Access token expiration time: {expirationTime}");

                // Save the tokens in the secure storage
                saveTokensToSecureStorage(new TokensStore 
                {
                    AccessToken = tokenResponse.access_token,
                    RefreshToken = tokenResponse.refresh_token,
                    IdToken = tokenResponse.id_token,
                    AccessTokenExpirationTime = expirationTime
                });
                
                _log.Info("Tokens saved to secure storage");

                // Return the user profile
                var userProfile = getUserProfileFromToken(tokenResponse.id_token!);
                _log.Info("User profile retrieved");
                
                return userProfile;
            }

            /// <summary>
            /// Exchange the authorization code for the tokens.
            /// </summary>
            private async Task<TokenExchangeResponse> exchangeAuthCodeForTokens(string authCode)
            {
                // Define the token endpoint URL
                string tokenEndpoint = "https://" + this.authClientConfig.BackendConfig.AuthServerDomain + "/oauth2/token";

                string requestBody =
                    "grant_type=authorization_code" +
                    "&code=" + Uri.EscapeDataString(authCode) +
                    "&client_id=" + this.authClientConfig.BackendConfig.ClientId +
                    "&code_verifier=" + this.codeVerifier +
                    "&redirect_uri=" + this.authClientConfig.BackendConfig.LoginPageUrl;

                // POST the request
                string responseBody = await this.postAuthServerRequest(tokenEndpoint, requestBody);

                // Parse the response
                var tokenResponse = System.Text.Json.JsonSerializer.Deserialize<TokenExchangeResponse>(responseBody);
                // All three tokens must be present. The properties default to "" rather than null,
                // so this check only catches fields the JSON explicitly sets to null.
                if (tokenResponse == null || tokenResponse.access_token == null || tokenResponse.refresh_token == null || tokenResponse.id_token == null)
                {
                    throw new System.Exception("Invalid exchange response");
                }

                return tokenResponse;
            }

            /// <summary>
            /// Exchange the refresh token for the access token.
            /// </summary>
            /// <param name="oldTokens">The old tokens containing the refresh token.</param>
            private async Task<TokensStore> refreshAccessToken(TokensStore oldTokens)
            {
                // Define the token endpoint URL
                string tokenEndpoint = "https://" + this.authClientConfig.BackendConfig.AuthServerDomain + "/oauth2/token";

                string requestBody =
                    "grant_type=refresh_token" +
                    "&refresh_token=" + oldTokens.RefreshToken +
                    "&client_id=" + this.authClientConfig.BackendConfig.ClientId;

                // POST the request
                string responseBody = await this.postAuthServerRequest(tokenEndpoint, requestBody);

                // Parse the response
                var tokenResponse = System.Text.Json.JsonSerializer.Deserialize<TokenRefreshResponse>(responseBody);
                // A refresh must return a new access token. The refresh and ID tokens may be
                // absent; those cases are handled below.
                if (tokenResponse == null || tokenResponse.access_token == null || tokenResponse.id_token == null)
                {
                    throw new System.Exception("Invalid refresh token response");
                }

                // if refresh token is null we are using the same one
                if (string.IsNullOrEmpty(tokenResponse.refresh_token))
                {
                    tokenResponse.refresh_token = oldTokens.RefreshToken;
                }

                // if the ID token is missing we keep the old one
                if (string.IsNullOrEmpty(tokenResponse.id_token))
                {
                    tokenResponse.id_token = oldTokens.IdToken;
                }

                TokensStore tokens = new TokensStore
                {
                    AccessToken = tokenResponse.access_token,
                    RefreshToken = tokenResponse.refresh_token,
                    IdToken = tokenResponse.id_token,
                    AccessTokenExpirationTime = getExpirationTime(tokenResponse.access_token)
                };

                // Save the tokens in the secure storage
                saveTokensToSecureStorage(tokens);

                return tokens;
            }            

            private async Task<string> postAuthServerRequest(string uri, string requestBody)
            {
                try
                {
                    // Create the request
                    using HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, uri);

                    // Add the form data to the request body
                    request.Content = new StringContent(requestBody, Encoding.UTF8, "application/x-www-form-urlencoded");

                    // Send the request and get the response
                    using HttpClient client = new HttpClient() {
                        Timeout = TimeSpan.FromSeconds(5)
                    };
                    using HttpResponseMessage response = await client.SendAsync(request);
                    
                    // Read and return the response content
                    string content = await response.Content.ReadAsStringAsync();
                    
                    // The body is read before the status is checked, but on failure only the
                    // status code goes into the exception message.
                    if (!response.IsSuccessStatusCode)
                    {
                        throw new System.Exception($"POST failed: {response.StatusCode}");
                    }
                    
                    return content;
                }
                catch (Exception ex)
                {
                    // All failures, including timeouts and non-success statuses, are rewrapped
                    // with only their message kept. The original exception type and stack trace
                    // are lost.
                    throw new System.Exception("POST request failed: " + ex.Message);
                }
            }

            private void saveTokensToSecureStorage(TokensStore tokensStore)
            {
                string tokens = System.Text.Json.JsonSerializer.Serialize(tokensStore);
                string? err = SecuredDataStorage.SavePrivateData(securedStoreDir, securedStoreFileName, tokens);
                // A non-null result from SavePrivateData means the save failed.
                if (err != null)
                {
                    throw new System.Exception("Failed to save tokens to the secure storage");
                }
            }

            private TokensStore readTokensFromSecureStorage()
            {
                string? tokens = SecuredDataStorage.ReadPrivateData(securedStoreDir, securedStoreFileName);
                if (tokens == null)
                {
                    throw new System.Exception("No tokens found in the secure storage");
                }
                TokensStore? tokensStore = System.Text.Json.JsonSerializer.Deserialize<TokensStore>(tokens);
                if (tokensStore == null)
                {
                    throw new System.Exception("Invalid secure storage");
                }
                // The refresh token is not checked at this point. A record without one still
                // loads, and the missing value only shows up when a refresh is attempted.
                if (tokensStore.AccessToken == null || tokensStore.IdToken == null)
                {
                    throw new System.Exception("No access token or ID token found in the secure storage");
                }

                // Verify the tokens
                var accessTokenAudience = getTokenClaims(tokensStore.AccessToken).FirstOrDefault(c => c.Type == "aud" && c.Value == authClientConfig.BackendConfig.ClientId)?.Value;
                if (accessTokenAudience == null)
                {
                    throw new System.Exception("Access token audience mismatch (wrong env?)");
                }
                var idTokenAudience = getTokenClaims(tokensStore.IdToken).FirstOrDefault(c => c.Type == "aud" && c.Value == authClientConfig.BackendConfig.ClientId)?.Value;
                if (idTokenAudience == null)
                {
                    throw new System.Exception("ID token audience mismatch (wrong env?)");
                }

                return tokensStore;
            }

            /// <summary>
            /// Extract claims from the token.
            /// </summary>
            private IEnumerable<Claim> getTokenClaims(string token)
            {
                var handler = new JsonWebTokenHandler();
                var jsonToken = handler.ReadJsonWebToken(token);
                return jsonToken.Claims;
            }

            private long getExpirationTime(string accessToken)
            {
                var exp = getTokenClaims(accessToken).FirstOrDefault(c => c.Type == "exp");
                if (exp == null)
                {
                    throw new System.Exception("Expiration time not found in the token");
                }
                // The exp claim is a Unix timestamp in seconds, which is the same unit
                // GetAccessToken compares against ToUnixTimeSeconds. A value that cannot be parsed
                // as a long makes this throw.
                return long.Parse(exp.Value);
            }

            private AuthUserProfile getUserProfileFromToken(string idToken)
            {
                var claims = getTokenClaims(idToken);
                var userProfile = new AuthUserProfile
                {
                    GivenName = claims.FirstOrDefault(c => c.Type == "given_name")?.Value,
                    FamilyName = claims.FirstOrDefault(c => c.Type == "family_name")?.Value,
                    Name = claims.FirstOrDefault(c => c.Type == "name")?.Value,
                    Email = claims.FirstOrDefault(c => c.Type == "email")?.Value,
                    MelvodexId = claims.FirstOrDefault(c => c.Type == "https://www.melvodex.com/claims/id")?.Value // const to identify the user ID
                };
                // When there is no "name" claim, the name is built from the given and family
                // names. If either of those is missing, the result keeps a leading or trailing
                // space.
                if (string.IsNullOrEmpty(userProfile.Name))
                {
                    userProfile.Name = userProfile.GivenName + " " + userProfile.FamilyName;
                }
                return userProfile;
            }

            static string generateSha256Challenge(string code)
            {
                // Generate the SHA256 hash of the code
                using (SHA256 sha256 = SHA256.Create())
                {
                    byte[] hashBytes = sha256.ComputeHash(Encoding.UTF8.GetBytes(code));
                    // Convert the hash to base64url format
                    return Convert.ToBase64String(hashBytes)
                        .Replace("+", "-")
                        .Replace("/", "_")
                        .Replace("=", "");
                }
            }

            static string generateCodeVerifier()
            {
                // The charset holds only the unreserved characters letters, digits, "-", ".", "_"
                // and "~", so the verifier can be sent in a query or form body without escaping. A
                // length of 64 fits inside the 43 to 128 range that PKCE accepts.
                return generateRandomString(64, "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789-._~");
            }

            static string generateRandomString(int length, string charset = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789") 
            {
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                {
                    byte[] buffer = new byte[4];
                    return new string(Enumerable.Repeat(charset, length)
                        .Select(s =>
                        {
                            rng.GetBytes(buffer);
                            // Modulo maps each random 32-bit value into the charset range. With 66
                            // characters every draw lands on an index from 0 to 65, so each
                            // verifier character comes from the unreserved set, and 64 draws give
                            // a 64-character verifier.
                            return s[(int)(BitConverter.ToUInt32(buffer, 0) % (uint)s.Length)];
                        })
                        .ToArray());
                }
            }

            public async Task<string?> GetAccessToken(long minValidityPeriodSec = 600)
            {
                try {
                    // Get the tokens
                    TokensStore tokensStore = readTokensFromSecureStorage();
                    // readTokensFromSecureStorage throws rather than returning null, so a missing
                    // or invalid store reaches the catch below and still results in null.
                    if (tokensStore == null)
                    {
                        return null;
                    }

                    // Refresh the token if is soon to expire (even if it is not expired yet) 
                    if (DateTimeOffset.Now.ToUnixTimeSeconds() + minValidityPeriodSec > tokensStore.AccessTokenExpirationTime) {
                        tokensStore = await refreshAccessToken(tokensStore);
                    }

                    return tokensStore.AccessToken;
                }
                catch (Exception) {
                    // We just return null quietly
                    return null;
                }
            }

            public AuthUserProfile? GetUserProfile()
            {
                try {
                    TokensStore tokensStore = readTokensFromSecureStorage();
                    if (tokensStore == null || tokensStore.IdToken == null)
                    {
                        return null;
                    }
                    return getUserProfileFromToken(tokensStore.IdToken);
                }
                catch (Exception) {
                    // We just return null quietly
                    return null;
                }
            }

            /// <summary>
            /// Log out user by deleting the stored tokens.
            /// </summary>
            public async Task<string?> Logout()
            {
                // This returns the result of DeletePrivateDataFile unchanged. In this class, a
                // non-null string from SecuredDataStorage means an error.
                return await Task.Run(() => SecuredDataStorage.DeletePrivateDataFile(securedStoreDir, securedStoreFileName));
            }

            class TokenExchangeResponse
            {
                [JsonPropertyName("access_token")] public string access_token { get; set; } = "";
                [JsonPropertyName("refresh_token")] public string refresh_token { get; set; } = "";
                [JsonPropertyName("id_token")] public string id_token { get; set; } = "";
                [JsonPropertyName("scope")] public string scope { get; set; } = "";
                [JsonPropertyName("expires_in")] public int expires_in { get; set; } = -1;
                [JsonPropertyName("token_type")] public string token_type { get; set; } = "";
            }

            class TokenRefreshResponse
            {
                [JsonPropertyName("access_token")] public string access_token { get; set; } = "";
                [JsonPropertyName("refresh_token")] public string refresh_token { get; set; } = "";
                [JsonPropertyName("id_token")] public string id_token { get; set; } = "";
                [JsonPropertyName("scope")] public string scope { get; set; } = "";
                [JsonPropertyName("expires_in")] public int expires_in { get; set; } = -1;
                [JsonPropertyName("token_type")] public string token_type { get; set; } = "";
            }

            class TokensStore
            {
                public string? AccessToken { get; set; }
                public string? RefreshToken { get; set; }
                public string? IdToken { get; set; }
                public long AccessTokenExpirationTime { get; set; }
            }
        }
    }
}
