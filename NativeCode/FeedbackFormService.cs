/*
 * Collects a user's feedback, sends it to the backend and, when asked, uploads a zip of diagnostic
 * logs and a screenshot. SendFeedback is the entry point: it gets an access token through
 * IsValidAccessToken, posts the form as JSON, and for attachments uploads with PUT to the URL the
 * backend returns. The zip comes from PrepareFileToUpload, which zips the newest and previous
 * session folders, then adds listed log files, the UI log and the screenshot saved by
 * SaveBase64EncodedImageToTemp. The constructor must run first, because it sets the static timeout
 * that CheckInternetConnection also reads, and every result is a code name returned as a string.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using static Backend.SpaceOsAuthentication;
using log4net;
using log4net.Repository.Hierarchy;
using NativeServices;

namespace NativeCode
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class FeedbackFormService : IFeedbackFormService
    {
        /// <summary>
        /// Request body for the feedback POST; System.Text.Json ignores public fields unless they
        /// carry JsonInclude, and the fields keep their declared names as JSON keys.
        /// </summary>
        public class FeedbackFormContent
        {
            [JsonInclude]
            public string feedbackType;
            [JsonInclude]
            public string feedbackSubject;
            [JsonInclude]
            public string feedbackContent;
            [JsonInclude]
            public string userName;
            [JsonInclude]
            public string email;
            /// <summary>
            /// Stays 0 unless SendFeedback marks an attachment, in which case it becomes 1.
            /// </summary>
            [JsonInclude]
            public int numOfParts;
            /// <summary>
            /// The constructor always overwrites this default, and also hostOsVersion and hostInfo
            /// below.
            /// </summary>
            [JsonInclude]
            public string productVersion = "1.0.0";
            [JsonInclude]
            public string hostOsVersion = "Win 3.11, build 1234";
            [JsonInclude]
            public string hostInfo = "IBM 8086, 640KB RAM";
            /// <summary>
            /// Empty unless an attachment is sent; base64Image is never set, so it is posted as an
            /// empty string.
            /// </summary>
            [JsonInclude]
            public string attachmentFileName = "";
            [JsonInclude]
            public string base64Image = "";
            
            public FeedbackFormContent(string feedbackType, string feedbackSubject, string feedbackContent, string userName, string userEmail, string version, string hostInfo, string hostOsVersion)
            {
                this.feedbackType = feedbackType;
                this.feedbackSubject = feedbackSubject;
                this.feedbackContent = feedbackContent;
                this.userName = userName;
                this.email = userEmail;
                this.productVersion = version;
                this.hostInfo = hostInfo;
                this.hostOsVersion = hostOsVersion;
            }
        }

        /// <summary>
        /// Reply to the feedback POST; only attachmentUrl is read, and other JSON properties in the
        /// reply are ignored during deserialization.
        /// </summary>
        public class FeedbackFormResponse
        {
            [JsonInclude]
            public string attachmentUrl = "";
        }

        /// <summary>
        /// Asking whether the user is logged in also refreshes the stored accessToken, since
        /// IsValidAccessToken assigns it.
        /// </summary>
        public async Task<bool> IsLoggedin()
        {
            return await IsValidAccessToken();
        }

        /// <summary>
        /// Shares the logger name used for the UI log, which is the same log file
        /// PrepareFileToUpload later zips.
        /// </summary>
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger("WinSystemUI");

        // SpaceOSAuthClient
        AuthClient authClient;
        /// <summary>
        /// Set by each IsValidAccessToken call and used as the bearer token in SendFeedback; empty
        /// or null means no valid login.
        /// </summary>
        string accessToken;
        AuthUserProfile userProfile;

        /// <summary>
        /// Returns the name of a FeedbackFormErrorCodes value rather than throwing. The default
        /// SendFailed holds unless a later branch replaces it, so a missing token, a null reply or
        /// any unexpected exception all end as SendFailed.
        /// </summary>
        public async Task<string> SendFeedback(string feedbackType, string feedback, bool hasAttachment, bool attachImage, string imageContent)
        {
            _log.Info($"SendFeedback called");
            FeedbackFormErrorCodes feedbackFormErrorCode = FeedbackFormErrorCodes.SendFailed;

            _log.Info($"IsValidAccessToken called");
            bool isValidAccessToken = await IsValidAccessToken();
            _log.Info($"isValidAccessToken = {isValidAccessToken}");

            string attachedImagePath = "";
            // The screenshot is written to the temp folder before the token check, so it is saved
            // even when nothing is sent; a failed save gives "" and the zip then gets a
            // placeholder entry instead.
            if(attachImage && !String.IsNullOrEmpty(imageContent))
            {
                attachedImagePath = await SaveBase64EncodedImageToTemp(imageContent, "screenshot");
            }
            

            // Without a valid token nothing is sent, and the caller receives the message for
            // SendFailed.
            if (isValidAccessToken)
            {
                userProfile = authClient.GetUserProfile();
                string version = Backend.SpacetopUtils.GetVersion();
                string hostInfo = Backend.SpacetopUtils.GetHostInfo();
                string hostOsVersion = Environment.OSVersion.ToString();
                // feedbackType is passed twice, so the subject sent always equals the type.
                FeedbackFormContent feedbackFormContent = new FeedbackFormContent(feedbackType, feedbackType, feedback, userProfile.Name, userProfile.Email, version, hostInfo, hostOsVersion);

                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, "https://" + Backend.BackendClient.GetBackendConfig().BackendApiDomain + "/api/v3/reports/feedback");

                // if the feedback containes an attachment, add on to it
                if (hasAttachment)
                {
                    _log.Info($"hasAttachment == true");
                    // These two fields tell the backend to expect one uploaded part with this
                    // name; without them no attachmentUrl is expected in the reply.
                    feedbackFormContent.numOfParts = 1;
                    feedbackFormContent.attachmentFileName = AttachmentFileName;
                }

                // Serialize the object to a JSON string
                String jsonString = JsonSerializer.Serialize(feedbackFormContent);

                // Set up the headers and content
                request.Headers.Add("Authorization", $"Bearer {accessToken}");
                // The content type is replaced after creation because StringContent defaults to
                // text/plain.
                request.Content = new StringContent(jsonString);
                request.Content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

                _log.Info($"SendAsync called");
                try
                {
                    // The connectivity probe runs before the POST, so an offline machine is
                    // reported as NoInternetConnection without trying the backend.
                    if(CheckInternetConnection() == false)
                    {
                        _log.Info($"No internet connection");
                        feedbackFormErrorCode = FeedbackFormErrorCodes.NoInternetConnection;
                    }
                    else
                    {
                        // A timeout cancels the send through HttpClient.Timeout, which surfaces as
                        // an exception and is mapped to SendFailed by the general catch.
                        using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(_feedbackFormSendTimeoutInSeconds));
                        // Each read of BackendClientHttpClient builds a new client, so the timeout
                        // is set on the one that sends, before it sends.
                        var httpClient = Backend.BackendClient.BackendClientHttpClient;
                        httpClient.Timeout = TimeSpan.FromSeconds(_feedbackFormSendTimeoutInSeconds);
                        // ResponseHeadersRead returns once headers arrive; the body is read only
                        // on success, below.
                        using var response = await httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead);
                        if (response.IsSuccessStatusCode)
                        {
                            _log.Info($"response.IsSuccessStatusCode");
                            String responseContent = await response.Content.ReadAsStringAsync();
                            _log.Info($"responseContent = " + responseContent);

                            if (hasAttachment)
                            {
                                _log.Info($"hasAttachment - preparing url to upload the attachement");
                                // If the reply body is the JSON literal null, attachmentResponse
                                // is null and the next line throws, which the general catch turns
                                // into SendFailed.
                                var attachmentResponse = JsonSerializer.Deserialize<FeedbackFormResponse>(responseContent);
                                if (!String.IsNullOrEmpty(attachmentResponse.attachmentUrl))
                                {
                                    _log.Info($"attachmentUrl is not null");
                                    HttpRequestMessage attachmentRequest = new HttpRequestMessage(HttpMethod.Put, attachmentResponse.attachmentUrl);
                                    // The zip is built only after the backend accepts the form, so
                                    // a rejected POST does no disk work; a null or missing zip
                                    // path leads to FileToUploadNotFound.
                                    string fileToUpload = PrepareFileToUpload(attachedImagePath);
                                    _log.Info($"fileToUpload = " + fileToUpload);
                                    if (File.Exists(fileToUpload))
                                    {
                                        _log.Info($"File to upload exists");
                                        // The whole zip is read into memory and sent as raw bytes
                                        // in the PUT body.
                                        var byteArrayContent = new ByteArrayContent(File.ReadAllBytes(fileToUpload));
                                        attachmentRequest.Content = byteArrayContent;

                                        _log.Info($"SendAsync will be called for attachmentRequest");
                                        // Unlike the POST, the PUT is bounded by a cancellation
                                        // token with the same number of seconds.
                                        using var attachmentCts = new CancellationTokenSource(TimeSpan.FromSeconds(_feedbackFormSendTimeoutInSeconds));
                                        using var putResponse = await Backend.BackendClient.BackendClientHttpClient.SendAsync(attachmentRequest, attachmentCts.Token);
                                        if (putResponse.IsSuccessStatusCode)
                                        {
                                            _log.Info($"putResponse.IsSuccessStatusCode");
                                            feedbackFormErrorCode = FeedbackFormErrorCodes.FeedbackSendSuccess;
                                        }
                                        else
                                        {
                                            _log.Info($"Failed to send feedback attachment putRespose: '{putResponse.StatusCode}'");
                                            feedbackFormErrorCode = FeedbackFormErrorCodes.FileUploadFailed;
                                        }
                                    }
                                    else
                                    {
                                        _log.Info($"File to upload does not exist");
                                        feedbackFormErrorCode = FeedbackFormErrorCodes.FileToUploadNotFound;
                                    }
                                }
                                else
                                {
                                    _log.Info($"no bucket attachment url");
                                    feedbackFormErrorCode = FeedbackFormErrorCodes.BackendErrorNoAttachmentUrl;
                                }
                            }
                            else
                            {
                                _log.Info($"FeedbackSendSuccess (no attachemnt)");
                                feedbackFormErrorCode = FeedbackFormErrorCodes.FeedbackSendSuccess;
                            }
                        }
                        else
                        {
                            // A non-success POST status, such as 401 or 500, maps to
                            // FeedbackSendFailed, distinct from the generic SendFailed.
                            _log.Info($"Failed to send feedback. response: '{response.StatusCode}'");
                            feedbackFormErrorCode = FeedbackFormErrorCodes.FeedbackSendFailed;
                        }
                    }
                }
                catch (HttpRequestException wex)
                {
                    // Network-level failures, such as DNS or refused connections, are reported to
                    // the user as no connection.
                    _log.Info($"Failed to send feedback. HttpRequestException: '{wex.Message}'");
                    feedbackFormErrorCode = FeedbackFormErrorCodes.NoInternetConnection;
                }
                catch (Exception e)
                {
                    _log.Info($"Failed to send feedback. Exception: '{e.Message}'");
                    feedbackFormErrorCode = FeedbackFormErrorCodes.SendFailed;
                }
            }

            _log.Info($"feedbackFormErrorCode = {feedbackFormErrorCode}");
            // The lookup cannot miss, because the constructor fills the dictionary with every enum
            // value.
            return feedbackFormErrorMessagesEnumToString[feedbackFormErrorCode];
        }

        /// <summary>
        /// Builds the zip in the LocalLow application folder and returns its path. Any exception is
        /// logged and swallowed, so the path may point to a partial zip, or be null when the
        /// current session failed to zip.
        /// </summary>
        private string PrepareFileToUpload(string attachedImagePath)
        {
            // Taking the parent of LocalApplicationData and appending LocalLow gives the sibling
            // folder, then two application subfolders are added.
            string localLow = Path.Combine(Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)) + "\\LocalLow", "Melvodex", "Spacetop");
            string sessionsFolder = Path.Combine(localLow, "sessions");
            string currentSessionZipFilePath = "";
            string previousSessionZipFilePath = "";
            try
            {
                (string latestSessionFolder, string prevSessionFolder) = GetCurrentAndPrevSessionFolder(sessionsFolder);

                // Order matters: the current zip becomes the outer archive and the previous one is
                // nested inside it below.
                currentSessionZipFilePath = ZipSessionFolder(latestSessionFolder,localLow,"current");
                previousSessionZipFilePath = ZipSessionFolder(prevSessionFolder,localLow,"previous");

                List<string> allAdditionalFilesToSend = new List<string>();
                foreach (var file in additionalFilesToSend)
                {
                    // Only entries with a wildcard are expanded; plain names are kept as given and
                    // resolved against localLow later.
                    if (file.Contains("*"))
                    {
                        try
                        {
                            if (file.Contains("exepath"))
                            {
                                // exepath is swapped for three parent steps, so the pattern is
                                // searched relative to the program's base directory.
                                string modifiedPath = file.Replace("exepath", @"..\..\..");
                                string[] files = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, modifiedPath);
                                allAdditionalFilesToSend.AddRange(files);
                            }
                            else
                            {
                                string[] files = Directory.GetFiles(localLow, file);
                                allAdditionalFilesToSend.AddRange(files);
                            }
                            
                        }
                        catch (Exception e)
                        {
                            // A pattern that cannot be searched, for example because its folder is
                            // missing, is skipped without stopping the rest.
                            _log.Info($"Error getting files: " + e.Message + $", Skipping");
                            continue;
                        }
                    }
                    else
                    {
                        allAdditionalFilesToSend.Add(file);
                    }
                }

                // Update mode reopens the zip that ZipSessionFolder already wrote, so the session
                // contents stay and the extra entries are appended.
                using (var archive = System.IO.Compression.ZipFile.Open(currentSessionZipFilePath, ZipArchiveMode.Update))
                {
                    // Add the contents of previous session to the zip
                    if (!String.IsNullOrEmpty(previousSessionZipFilePath))
                    {
                        archive.CreateEntryFromFile(previousSessionZipFilePath, "previousSession.zip");
                    }
                    foreach (var file in allAdditionalFilesToSend)
                    {
                        // Path.Combine returns the second argument when it is rooted, so full
                        // paths from the wildcard searches pass through unchanged and plain names
                        // go under localLow.
                        string fullPath = Path.Combine(localLow, file);
                        _log.Info($"fileToZip = {fullPath}");
                        if (File.Exists(fullPath))
                        {
                            //File may be locked.
                            //We need to copy it to a backup and then copy it into zip.
                            _log.Info($"Adding " + fullPath + " to the zip");
                            // The .bak copy is overwritten if present and deleted once its entry
                            // is written.
                            string backupPath = fullPath + ".bak";
                            File.Copy(fullPath, backupPath, true);
                            archive.CreateEntryFromFile(backupPath, Path.GetFileName(file));
                            File.Delete(backupPath);
                        }
                        else
                        {
                            _log.Info($"File " + file + " does not exist");
                            // A missing file becomes an empty entry whose name carries the
                            // message, so the receiver can see what was absent.
                            archive.CreateEntry("File '" + file + "' does not exist");
                        }
                    }

                    {
                        // The path comes from the log4net LogFilePath property set in the
                        // constructor, so this entry follows wherever the UI log is configured.
                        if (File.Exists(SystemUILogFileNameFullPath))
                        {
                            string backupPath = SystemUILogFileNameFullPath + ".bak";
                            File.Copy(SystemUILogFileNameFullPath, backupPath, true);
                            archive.CreateEntryFromFile(backupPath, Path.GetFileName(SystemUILogFileNameFullPath));
                            File.Delete(backupPath);
                        }
                        else
                        {
                            archive.CreateEntry("File 'WinSystemUI.log' does not exist");
                        }
                    }

                    //Add screenshot
                    if (String.IsNullOrEmpty(attachedImagePath) == false)
                    {
                        _log.Info($"Adding " + attachedImagePath + " to the zip");

                        if (!String.IsNullOrEmpty(attachedImagePath))
                        {
                            _log.Info($"Adding " + attachedImagePath + " to the zip");
                            String screenshotPathInZip = Path.GetFileName(attachedImagePath);
                            // The screenshot file is added as it is, without a backup copy, and
                            // keeps its temp file name such as screenshot.png.
                            archive.CreateEntryFromFile(attachedImagePath, screenshotPathInZip);
                        }
                    }
                    else
                    {
                        archive.CreateEntry("File 'attachedImagePath' does not exist");
                    }
                }
            }
            catch (Exception e)
            {
                _log.Info($"Error preparing file to upload. Exception: " + e.Message);
            }
            

            return currentSessionZipFilePath;
        }

        /// <summary>
        /// Sorts session folders newest first by creation time. A newest folder whose name ends in
        /// latest is skipped. Example: folders X, Y and Z from newest to oldest: if X ends in
        /// latest, the result is (Y, Z); otherwise it is (X, Y). Slots with no folder are "".
        /// </summary>
        private static (string latestSessionFolder, string prevSessionFolder) GetCurrentAndPrevSessionFolder(string sessionsFolder)
        {
            string latestSessionFolderPath = "";
            string prevSessionFolderPath = "";

            if (!Directory.Exists(sessionsFolder))
            {
                _log.Info($"sessionsFolder does not exist: " + sessionsFolder);
            }
            else
            {
                var directories = Directory.GetDirectories(sessionsFolder);
                // The comparer puts b before a, so the order is descending by creation time.
                Array.Sort(directories, (a, b) => Directory.GetCreationTime(b).CompareTo(Directory.GetCreationTime(a)));

                if (directories.Length > 0)
                {
                    if (!directories[0].EndsWith("latest"))
                    {
                        latestSessionFolderPath = directories[0];
                        prevSessionFolderPath = (directories.Length > 1) ? directories[1] : "";
                    }
                    else   //latest
                    {
                        latestSessionFolderPath = (directories.Length > 1) ? directories[1] : "";
                        prevSessionFolderPath = (directories.Length > 2) ? directories[2] : "";
                    }
                    _log.Debug($"latestSessionFolder " + latestSessionFolderPath + "  prevSessionFolder " + prevSessionFolderPath);
                }
            }

            return (latestSessionFolderPath, prevSessionFolderPath);
        }

        /// <summary>
        /// Writes prefix + "_sessionToUpload.zip" into outputZipFilePath, e.g. "current" gives
        /// current_sessionToUpload.zip. Returns null when zipping reports failure, but the path
        /// when an exception escapes.
        /// </summary>
        private string ZipSessionFolder(string sessionFolder, string outputZipFilePath, string prefix)
        {
            string zipFilePath = Path.Combine(outputZipFilePath, prefix + "_sessionToUpload.zip");

            _log.Info($"Starting to zip folder: " + sessionFolder + " to " + zipFilePath);
            try
            {
                _log.Info($"Starting to zip folder: " + sessionFolder + " to " + zipFilePath);
                // An empty sessionFolder, as GetCurrentAndPrevSessionFolder returns when there is
                // no such session, makes the copy fail and gives false, so this returns null.
                bool createZipRes = CreateZipFromDirectory(sessionFolder, zipFilePath);
                _log.Info($"CreateZipFromDirectory = {createZipRes}");

                if (!createZipRes)
                {
                    _log.Info($"Failed to zip folder: " + sessionFolder + " to " + zipFilePath);
                    return null;
                }
                    
                _log.Info($"Successfully zipped folder: " + sessionFolder + " to " + zipFilePath);
            }
            catch (Exception e)
            {
                _log.Info($"Error zipping folder: {sessionFolder} to {zipFilePath}. Exception: {e.Message}");
            }
            

            _log.Info($"zipFilePath = " + zipFilePath);
            return zipFilePath;
        }

        /// <summary>
        /// Copies the folder into a fresh temp folder with a GUID name, zips the copy and deletes
        /// it. Files that cannot be added are skipped; any other error, including a failed copy,
        /// gives false.
        /// </summary>
        private bool CreateZipFromDirectory(string sourceDirectory, string destinationZipFilePath)
        {
            bool createZipRes = false;
            string tempDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            try
            {
                // ZipArchiveMode.Create opens the file as a new file, so a zip left from an
                // earlier run must be removed first or the open fails.
                if (File.Exists(destinationZipFilePath))
                {
                    File.Delete(destinationZipFilePath);
                }

                Directory.CreateDirectory(tempDir);

                CopyDirectory(sourceDirectory, tempDir);

                using (var zip = ZipFile.Open(destinationZipFilePath, ZipArchiveMode.Create))
                {
                    foreach (var file in Directory.GetFiles(tempDir, "*", SearchOption.AllDirectories))
                    {
                        try
                        {
                            // Relative entry names keep the subfolder layout inside the archive,
                            // e.g. a file at sub\a.log under the copy becomes entry sub\a.log.
                            string entryName = Path.GetRelativePath(tempDir, file);
                            zip.CreateEntryFromFile(file, entryName);
                        }
                        catch (IOException e)
                        {
                            _log.Info($"Skipping file " + file + " due to an IO exception: " + e.Message);
                        }
                        catch (UnauthorizedAccessException e)
                        {
                            _log.Info($"Skipping file " + file + " due to an unauthorized access exception: " + e.Message);
                        }
                    }
                }

                // The archive is written, with the files that could be read; a folder with no
                // files gives an empty archive.
                createZipRes = true;
                _log.Info($"Successfully created zip file: " + destinationZipFilePath);
            }
            catch (Exception e)
            {
                _log.Info($"Error creating zip file: " + destinationZipFilePath + ". Exception: " + e.Message);
                createZipRes = false;
            }
            finally
            {
                // The snapshot is removed whether or not the zip was made.
                if (Directory.Exists(tempDir))
                {
                    Directory.Delete(tempDir, true);
                }
            }
            return createZipRes;
        }
        /// <summary>
        /// Recursive copy that creates each destination folder before filling it. File.Copy is
        /// called without overwrite, and any failure propagates to CreateZipFromDirectory.
        /// </summary>
        private void CopyDirectory(string sourceDirectory, string destinationDirectory)
        {
            // Get the directory's subdirectories
            string[] subdirectories = Directory.GetDirectories(sourceDirectory);

            // Create destination directory
            Directory.CreateDirectory(destinationDirectory);

            // Copy files to destination directory
            foreach (string file in Directory.GetFiles(sourceDirectory))
            {
                string destFile = Path.Combine(destinationDirectory, Path.GetFileName(file));
                File.Copy(file, destFile);
            }

            // Copy subdirectories
            foreach (string subdirectory in subdirectories)
            {
                string destSubDir = Path.Combine(destinationDirectory, Path.GetFileName(subdirectory));
                CopyDirectory(subdirectory, destSubDir);
            }
        }

        /// <summary>
        /// Makes at most three GetAccessToken calls in total: retry is pre-incremented, so it
        /// reaches 1 and 2 for the two extra tries, and the loop stops at 3. The token is kept in
        /// accessToken for SendFeedback.
        /// </summary>
        private async Task<bool> IsValidAccessToken()
        {
            // get access token and check if it is valid
            accessToken = await authClient.GetAccessToken(1200L);

            int retry = 0;
            int maxRetries = 3;
            // while accessToken is empty keep trying to get it but no more than 3 tries
            while (String.IsNullOrEmpty(accessToken) && ++retry < maxRetries)
            {
                accessToken = await authClient.GetAccessToken(1200L);
            }
            
            if (String.IsNullOrEmpty(accessToken))
            {
                _log.Info($"Failed to get access token");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Blocks the caller until an HTTP GET to a public site finishes. Only a success status
        /// counts as online; a non-success status, a timeout, or any other exception gives false.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            try
            {
                // Each read of BackendClientHttpClient builds a new client, so the timeout is set
                // on the one that probes, before it probes.
                var httpClient = Backend.BackendClient.BackendClientHttpClient;
                // The static timeout comes from the latest constructor call; before any instance
                // exists it is 0, and setting a zero timeout throws, which the general catch turns
                // into false.
                httpClient.Timeout = TimeSpan.FromSeconds(_feedbackFormSendTimeoutInSeconds);
                var response = httpClient.GetAsync("https://www.google.com").GetAwaiter().GetResult();
                return response.IsSuccessStatusCode;
            }
            catch (HttpRequestException httpEx)
            {
                _log.Info($"No internet connection: " + httpEx.Message);
                return false;
            }
            catch (Exception ex)
            {
                _log.Info($"Error checking internet connection: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Names relative to localLow; entries with * are search patterns, and an exepath prefix
        /// makes the search run relative to the program's base directory instead.
        /// </summary>
        private static readonly List<string> additionalFilesToSend = new List<string> 
        {
            "spacetop-prev.log",
            "Player.log",
            "Player-prev.log",
            "WinSystemUI.log",
            "Backend.log",
            "crash.*.log",
            "alienWatchdog.log",
            @"exepath\nrsdk*.txt",
        };
        
        /// <summary>
        /// Sent as attachmentFileName; the zip on disk keeps its own name.
        /// </summary>
        const string AttachmentFileName = "spacetop_log.zip";
        /// <summary>
        /// Static, so the last constructed instance sets the timeout for every instance and for the
        /// static CheckInternetConnection.
        /// </summary>
        private static int _feedbackFormSendTimeoutInSeconds;

        /// <summary>
        /// Built in the constructor from the log4net property plus ".log"; PrepareFileToUpload
        /// reads it to add the UI log.
        /// </summary>
        private string SystemUILogFileNameFullPath;
        Dictionary<FeedbackFormErrorCodes, string> feedbackFormErrorMessagesEnumToString;

        /// <summary>
        /// The timeout is in seconds and bounds the probe, the feedback POST and the attachment PUT
        /// alike.
        /// </summary>
        public FeedbackFormService(int feedbackFormSendTimeoutInSeconds)
        {
            _feedbackFormSendTimeoutInSeconds = feedbackFormSendTimeoutInSeconds;
            // The auth client is built once per instance with the backend configuration read at
            // construction, so later config changes do not reach it.
            authClient = new AuthClient(new AuthClientConfig()
            {
                CustomProtocolScheme = "spacetop",
                BackendConfig = Backend.BackendClient.GetBackendConfig()
            });
            // Each code answers with its own name, which is the value of the page's
            // FeedbackFormErrorCodes enum.
            feedbackFormErrorMessagesEnumToString = Enum.GetValues(typeof(FeedbackFormErrorCodes)).Cast<FeedbackFormErrorCodes>().ToDictionary(code => code, code => code.ToString());
            // Program sets LogFilePath, and log4net.config writes the WinSystemUI log to it + ".log".
            SystemUILogFileNameFullPath = log4net.GlobalContext.Properties["LogFilePath"] + ".log";
        }
        
        /// <summary>
        /// Runs synchronously and returns an already completed task.
        /// </summary>
        public async Task<string> GetSpacetopVersion()
        {
            return Backend.SpacetopUtils.GetVersion();
        }

        /// <summary>
        /// Accepts raw base64 or a data URL, decodes it, detects the image format and writes the
        /// original bytes to the temp folder as tempFileName plus an extension. A file of the same
        /// name is overwritten. Returns "" on bad base64, on undecodable images or on write errors.
        /// </summary>
        public async Task<string> SaveBase64EncodedImageToTemp(string base64Image, string tempFileName)
        {
            try
            {
                _log.Info($"SaveBase64EncodedImageToTemp called");
                string base64String = base64Image;
                // Everything up to the first comma is dropped, so data:image/png;base64,AAAA
                // becomes AAAA; plain base64 has no comma and passes through unchanged.
                if (base64Image.Contains(","))
                { 
                    base64String = base64Image.Substring(base64Image.IndexOf(",") + 1);
                }
                byte[] imageBytes = Convert.FromBase64String(base64String);

                // Determine the image type by reading the first few bytes
                string extension = "";
                using (MemoryStream ms = new MemoryStream(imageBytes))
                {
                    // Decoding as an image also validates the data: bytes that are valid base64
                    // but not an image throw here and the method returns "".
                    using var image = System.Drawing.Image.FromStream(ms);
                    var imageFormat = image.RawFormat;
                    // RawFormat.ToString gives names such as Jpeg or Png for known formats, which
                    // are lowercased before matching; any other format gets .img.
                    extension = imageFormat.ToString().ToLower() switch
                    {
                        "jpeg" => ".jpg",
                        "png" => ".png",
                        "bmp" => ".bmp",
                        "gif" => ".gif",
                        _ => ".img" // Default to .img if the type is unknown
                    };
                }

                string tempFolder = Path.GetTempPath(); // Get the system's temporary folder
                string tempFilePath = Path.Combine(tempFolder, tempFileName + extension);

                await File.WriteAllBytesAsync(tempFilePath, imageBytes);
                _log.Info($"Image saved to temp file: " + tempFilePath);
                return tempFilePath;
            }
            catch (FormatException fex)
            {
                _log.Info($"Invalid base64 string. Exception: " + fex.Message);
                return "";
            }
            catch (Exception e)
            {
                _log.Info($"Failed to save image to temp. Exception: " + e.Message);
                return "";
            }
        }
    }
}
