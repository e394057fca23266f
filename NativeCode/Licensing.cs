/*
 * Obtains and checks the signed license for the logged-in user. GetLicense reads the user id from
 * the auth profile and asks the backend for a fresh license. If that fails, it falls back to the
 * copy saved in a local file. The raw text is a three-part dot-separated token:
 * parseAndVerifyLicense decodes and structurally checks the header and payload, then verifies an
 * RSA SHA-256 signature over the first two parts with the embedded public key. validateLicense
 * then checks the payload against the user id, the current UTC time and the backend domain, and
 * only a fresh license that passes every check is written back to the file.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;
using Backend;
using System.Net.Http.Json;
using Object = System.Object;
using Org.BouncyCastle.Crypto;

namespace NativeCode;

internal class Licensing
{
   /// <summary>
   /// Folder under LocalApplicationData and file name shared by the save and load methods, so both
   /// resolve the same path.
   /// </summary>
   private const string licenseStoreDir = "Melvodex";
    private const string licenseStoreFileName = "li-data.txt";

    private Licensing()
    {
    }

    /// <summary>
    /// Header segment of the token; System.Text.Json matches these JSON names case-sensitively by
    /// default.
    /// </summary>
    public class SignedLicenseHeader
    {
        [JsonPropertyName("alg")]
        public string Alg { get; set; }
        [JsonPropertyName("kid")]
        public string Kid { get; set; }
        [JsonPropertyName("ver")]
        public string Ver { get; set; }

        /// <summary>
        /// Accepts only the exact values RS256, the kid held in signatureKeyId, and version 1,
        /// using ordinal comparison. A property missing from the JSON stays null and fails the
        /// first check it reaches; errMsg is null on success.
        /// </summary>
        public bool Validate(out string errMsg)
        {
            errMsg = null;

            if (Alg != "RS256")
            {
                errMsg = "Invalid alg";
                return false;
            }

            if (Kid != signatureKeyId)
            {
                errMsg = "Invalid kid";
                return false;
            }

            if (Ver != "1")
            {
                errMsg = "Invalid ver";
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// Payload segment of the token; validateLicense compares its times with DateTimeOffset Unix
    /// seconds, so they are read as seconds since the epoch.
    /// </summary>
    public class UserLicense
    {
        [JsonPropertyName("licenseId")]
        public string LicenseId { get; set; }
        [JsonPropertyName("isValid")]
        public bool IsValid { get; set; }
        [JsonPropertyName("issuedAt")]
        public long IssuedAt { get; set; }
        [JsonPropertyName("expiresAt")]
        public long ExpiresAt { get; set; }
        [JsonPropertyName("licenseTokenExpiresAt")]
        public long LicenseTokenExpiresAt { get; set; }
        [JsonPropertyName("issuedTo")]
        public string IssuedTo { get; set; }
        [JsonPropertyName("organization")]
        public string Organization { get; set; }
        [JsonPropertyName("issuer")]
        public string Issuer { get; set; }

        /// <summary>
        /// Checks only presence: strings must be non-empty and timestamps positive, so a field
        /// absent from the JSON keeps its default of null or 0 and fails here. IsValid, the time
        /// window and the owner are checked later in validateLicense.
        /// </summary>
        public bool Validate(out string errMsg)
        {
            errMsg = null;

            if (String.IsNullOrEmpty(LicenseId))
            {
                errMsg = "Invalid licenseId";
                return false;
            }

            if (IssuedAt <= 0)
            {
                errMsg = "Invalid issuedAt";
                return false;
            }

            if (ExpiresAt <= 0)
            {
                errMsg = "Invalid expiresAt";
                return false;
            }

            // For offline validation
            if (LicenseTokenExpiresAt <= 0)
            {
                errMsg = "Invalid licenseTokenExpiresAt";
                return false;
            }

            if (String.IsNullOrEmpty(IssuedTo))
            {
                errMsg = "Invalid issuedTo";
                return false;
            }

            if (String.IsNullOrEmpty(Organization))
            {
                errMsg = "Invalid organization";
                return false;
            }

            if (String.IsNullOrEmpty(Issuer))
            {
                errMsg = "Invalid issuer";
                return false;
            }

            return true;
        }
    }

    private static readonly log4net.ILog _log = log4net.LogManager.GetLogger("WinSystemUI");

    private static string signatureKeyId = "bb512d6d4096";

    /// <summary>
    /// Parsed anew on every signature check; verifySignature reports an internal error if it does
    /// not yield an asymmetric key.
    /// </summary>
    private static string licensePublicKeyPEM = @"-----BEGIN PUBLIC KEY-----MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAraUWZiCxHqVFF/4MRL9ntNLsu3+YaRXi2CxfBXFAz0s2nSVDx4yGOv8XOOFXUVj9VsO7WrtNVSRi7YJUTkUgprJgwjxZSZ25y5M9pEzu2lIANummzKKxXP6u1zSNIIuV52eMxyVb0YjPvUe73aA8bUDcpAEFtyFADcc9qKsuneL4ZjzajXEk7UzqxeFV/DkIVDRo64zTPMwuEHHMz+KU1wYIURzHhbAomN4NMc/RYLfcr/QklWmSlUwDcpkGjJbOKongsS88hwayLrUFR9o5/OzHQzgCscxf8KcpVpFXJTiXyI3/3QHqpfHGb0MiUIefhZM3RLv7Kl530K0fJefjuwIDAQAB-----END PUBLIC KEY-----";

    /// <summary>
    /// Reverses base64url: swaps the URL-safe '-' and '_' back to '+' and '/' and restores the
    /// padding that base64url drops.
    /// </summary>
    public static byte[] Base64UrlDecode(string base64Url)
    {
        string base64 = base64Url.Replace('-', '+').Replace('_', '/');
        // Padding follows from length mod 4: "QQ" (2) becomes "QQ==" and decodes to one byte, and
        // "QUI" (3) becomes "QUI=" and decodes to two. Remainder 0 needs none, and remainder 1 is
        // never valid base64, so Convert.FromBase64String throws FormatException.
        switch (base64.Length % 4)
        {
            case 2:
                base64 += "==";
                break;
            case 3:
                base64 += "=";
                break;
        }
        return Convert.FromBase64String(base64);
    }

    /// <summary>
    /// Returns null when the signature matches, otherwise a short error text; callers test for null
    /// rather than a bool.
    /// </summary>
    private static String verifySignature(byte[] dataToVerify, byte[] signature)
    {
        using StringReader sr = new StringReader(licensePublicKeyPEM);

        Org.BouncyCastle.Crypto.AsymmetricKeyParameter publicKey = new Org.BouncyCastle.OpenSsl.PemReader(sr).ReadObject() as Org.BouncyCastle.Crypto.AsymmetricKeyParameter;
        if (publicKey == null)
        {
            _log.Error("Failed to read the public key");
            return "Internal error";
        }
        // SHA256withRSA is PKCS#1 v1.5 RSA over SHA-256, the scheme the header's RS256 names;
        // Init(false, ...) puts the signer in verify mode.
        ISigner signer = SignerUtilities.GetSigner("SHA256withRSA");
        signer.Init(false, publicKey);

        // Update the signer with the data to sign
        signer.BlockUpdate(dataToVerify, 0, dataToVerify.Length);

        // Verify the signature
        bool verificationResult = signer.VerifySignature(signature);

        if (!verificationResult)
        {
            _log.Error("Failed to verify the signature");
            return "Invalid signature";
        }

        return null;
    }

    /// <summary>
    /// Returns (header, payload, null) or (null, null, error). Every failure before the signature
    /// step gives the same "Invalid license format" text, with the detail only in the log.
    /// </summary>
    private static (SignedLicenseHeader, UserLicense, String) parseAndVerifyLicense(string signedLicense)
    {
        SignedLicenseHeader signedLicenseHeader = null;
        UserLicense userLicense = null;

        // Expects header.payload.signature; a missing or extra dot changes the part count and is
        // rejected, e.g. "a.b" splits into two.
        string[] parts = signedLicense.Split('.');

        if (parts.Length != 3)
        {
            _log.Error("Invalid license format");
            return (null, null, "Invalid license format");
        }

        // license header
        try
        {
            // Deserialize reads the decoded bytes as UTF-8 JSON. Bad base64 or JSON throws and is
            // caught, while the JSON literal null yields null and is caught by the check below.
            signedLicenseHeader = System.Text.Json.JsonSerializer.Deserialize<SignedLicenseHeader>(Base64UrlDecode(parts[0]));
        }
        catch (Exception e)
        {
            _log.Error("Failed to decode the license header: " + e.Message);
            return (null, null, "Invalid license format");
        }

        if (signedLicenseHeader == null)
        {
            _log.Error("Failed to parse the license header");
            return (null, null, "Invalid license format");
        }

        String errMsg;
        if (!signedLicenseHeader.Validate(out errMsg))
        {
            _log.Error("Invalid license header: " + errMsg);
            return (null, null, "Invalid license format");
        }


        // license details
        try
        {
            userLicense = System.Text.Json.JsonSerializer.Deserialize<UserLicense>(Base64UrlDecode(parts[1]));
        }
        catch (Exception e)
        {
            _log.Error("Failed to decode the license details: " + e.Message);
            return (null, null, "Invalid license format");
        }

        if (userLicense == null)
        {
            _log.Error("Failed to parse the license details");
            return (null, null, "Invalid license format");
        }

        if (!userLicense.Validate(out errMsg))
        {
            _log.Error("Invalid license details: " + errMsg);
            return (null, null, "Invalid license format");
        }

        // Verify
        byte[] dataToVerify = Encoding.UTF8.GetBytes(parts[0] + "." + parts[1]);
        byte[] signature = Base64UrlDecode(parts[2]);
        errMsg = verifySignature(dataToVerify, signature);
        if (errMsg != null)
        {
            _log.Error("Failed to verify the license signature: " + errMsg);
            return (null, null, "Invalid license signature");
        }

        return (signedLicenseHeader, userLicense, null);
    }

    /// <summary>
    /// Returns (body, null) or (null, error). The not-logged-in text passes through unchanged,
    /// matching the text GetLicense returns itself; any other backend error becomes a generic
    /// message.
    /// </summary>
    private static async Task<(string, string)> getFreshLicense(string melvodexId)
    {
        // Fetch latest (i.e. fresh) license from backend
        var (response, err) = await BackendClient.SendAuthenticatedApiRequest($"api/v3/users/{melvodexId}/license", new HttpRequestMessage(HttpMethod.Get, ""));
        if (err != null)
        {
            _log.Warn("Failed to get a fresh license from the backend: " + err);
            if (err == "Not logged in. Please login and try again.")
            {
                return (null, "Not logged in. Please login and try again.");
            }

            return (null, "Failed to get a fresh license from the backend");
        }

        if (response == null)
        {
            _log.Error("Internal Error: Http response is null");
            return (null, "Internal Error: Http response is null");
        }

        if (!response.IsSuccessStatusCode)
        {
            _log.Error("Failed to get the license: " + response.ReasonPhrase);
            return (null, "Failed to get the license: " + response.ReasonPhrase);
        }

        var rawLicense = await response.Content.ReadAsStringAsync();
        return (rawLicense, null);
    }

    /// <summary>
    /// Semantic checks on a payload that already passed its structural Validate; returns (true,
    /// null) or (false, a user-facing message).
    /// </summary>
    private static (bool, string) validateLicense(UserLicense license, string melvodexId)
    {
        if (license == null)
        {
            return (false, "License is null");
        }

        if (!license.IsValid)
        {
            return (false, "License is not valid");
        }

        if (license.IssuedTo != melvodexId)
        {
            return (false, "License is not issued to the current user. Please login.");
        }

        // Comparisons are strict, so the license is still valid at exactly ExpiresAt. Example: now
        // 1000, IssuedAt 500, ExpiresAt 2000 and LicenseTokenExpiresAt 900 pass the first two
        // checks but fail the offline-token check.
        var unixTimeSeconds = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        if (unixTimeSeconds < license.IssuedAt)
        {
            return (false, "License is not valid yet");
        }

        if (unixTimeSeconds > license.ExpiresAt)
        {
            return (false, "License has expired");
        }

        // More explicit check for offline token expiration
        if (unixTimeSeconds > license.LicenseTokenExpiresAt)
        {
            return (false, "Offline license token has expired. Please go online and try again.");
        }

        // Ties the license to the configured backend API domain, so a license issued by another
        // backend configuration is rejected.
        if (license.Issuer != BackendClient.GetBackendConfig().BackendApiDomain)
        {
            _log.Error("Invalid license issuer - wrong environment?");
            return (false, "Invalid license");
        }

        return (true, null);
    }

    /// <summary>
    /// Returns (license, null) or (null, message). It needs a logged-in profile, because its id is
    /// the value IssuedTo must match.
    /// </summary>
    public static async Task<(UserLicense, string)> GetLicense()
    {
        // First - do we have an authenticated username to match to the License?
        string melvodexId = new Backend.SpaceOsAuthentication.AuthClient(
            new Backend.SpaceOsAuthentication.AuthClientConfig()
            {
                CustomProtocolScheme = "spacetop",
                BackendConfig = BackendClient.GetBackendConfig()
            }).GetUserProfile()?.MelvodexId;

        if (String.IsNullOrEmpty(melvodexId))
        {
            _log.Warn("Can't get Melvodex Id - User is not logged in");
            return (null, "Not logged in. Please login and try again.");
        }

        bool freshLicense = true;

        // Attempt to get fresh licence from the server
        var (rawLicense, errorMsg) = await getFreshLicense(melvodexId);

        // Failed to get fresh license from backend
        // Fall back to the license from storage (this will be the valid offline license)
        if (errorMsg != null || String.IsNullOrEmpty(rawLicense))
        {
            freshLicense = false;

            _log.Warn("Getting license from storage");
            (rawLicense, errorMsg) = getLicenseFromStorage();

            // Any fetch failure, including not being logged in at the backend, leads here; a
            // missing or unreadable file returns its read error instead.
            if (errorMsg != null)
            {
                return (null, errorMsg);
            }
            
            if (rawLicense == null)
            {
                return (null, "No license available");
            }
        }

        // A stored copy goes through the same signature and validation steps as a fresh one, so an
        // altered or outdated file is rejected here.
        var (signedLicenseHeader, userLicense, error) = parseAndVerifyLicense(rawLicense);
        if(error != null)
        {
            _log.Error("Failed to verify the license: " + error);
            return (null, "Invalid license");
        }

        var (valid, errMsg) = validateLicense(userLicense, melvodexId);
        if (!valid)
        {
            _log.Error($"Invalid license: " + errMsg);
            return (null, errMsg);
        }

        if (freshLicense)
        {
            // Cache the license ONLY upon successful fresh get/parse/validate
            errorMsg = saveLicenseToStorage(rawLicense);
            if (errorMsg != null)
            {
                _log.Error("Failed to save the license to storage: " + errorMsg);
                // Proceed
            }
        }

       return (userLicense, null);
    }

    /// <summary>
    /// Overwrites the license file with the raw token text after making sure the folder exists
    /// (CreateDirectory does nothing if it does); returns null on success or an error text.
    /// </summary>
    private static string saveLicenseToStorage(string rawLicense)   
    {
        if (rawLicense == null)
        {
            return "License is null";
        }

        string storePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), licenseStoreDir);
        Directory.CreateDirectory(storePath);
        string storeFile = Path.Combine(storePath, licenseStoreFileName);
        try
        {
            File.WriteAllText(storeFile, rawLicense);
        }
        catch (Exception ex)
        {
            _log.Error("Failed to save the license to storage: " + ex.Message);
            return "Failed to save the license to storage";
        }

        return null;
    }

    /// <summary>
    /// Returns (text, null) or (null, error); a missing file throws on read, so callers get the
    /// error text rather than a null text.
    /// </summary>
    private static (string, string) getLicenseFromStorage()
    {
        string storePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), licenseStoreDir, licenseStoreFileName);
        string licenseData;
        try
        {
            licenseData = File.ReadAllText(storePath);
        }
        catch (Exception ex)
        {
            _log.Error("Failed to read the license from storage: " + ex.Message);
            return (null, "Failed to read the license from storage");
        }
            
        return (licenseData, null);
    }


}
