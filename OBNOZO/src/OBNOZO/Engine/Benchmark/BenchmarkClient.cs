/*
 * Client for the online benchmark service. Every public call builds a request stamped with the
 * host version, the calling application's name and usually the stored member id and license
 * status. It serializes the request to JSON, posts it to one named service function and
 * deserializes the JSON reply. The member id is shared state kept outside the object: Join, and a
 * submit that returns a new id, store it, SignOff deletes it, and the other calls read it through
 * GetMemberId.
 */
using System;
using System.IO;
using System.Net;
using System.Web.Script.Serialization;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Engine.PortableSerializer.Benchmark;
using log4net;
using log4net.Config;
using System.Reflection;
using OBNOZO.Engine.UserSettings;
using System.Collections.Generic;
using OBNOZO.Engine.ProjectSaver;
using OBNOZO.Sdk;
using OBNOZO.Engine.Tillstand;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Linq;

namespace OBNOZO.Engine.Benchmark
{
    public class BenchmarkClient
    {
		/// <summary>
		/// Configures log4net from the config file next to this assembly each time a client is
		/// built, so the static Logger writes according to that file.
		/// </summary>
		public BenchmarkClient()
        {
            XmlConfigurator.Configure(new FileInfo(Path.Combine(GetCurrentDirectory(), Constants.LOG4NET_CONFIG)));
        }
		protected static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


        /// <summary>
        /// Same lookup as AssemblyHelper.GetCurrentDirectory: the CodeBase URI path is unescaped,
        /// so folders with spaces resolve.
        /// </summary>
        private string GetCurrentDirectory()
        {
            UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
            return Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path));
        }

        private void LogDebug(string message)
        {
            Logger.Debug(message);
        }

        private void LogError(string message)
        {
            Logger.Error(message);
        }

        /// <summary>
        /// Application configuration takes precedence over the per-user setting, and an empty value
        /// in either counts as missing. Null means no member id is known.
        /// </summary>
        public string GetMemberId()
        {
            string memberId = ConfigurationHelper.GetValue(BenchmarkClientConstants.BENCHMARK_MEMBERID_KEY);
            if (!String.IsNullOrEmpty(memberId)) { return memberId; }
            memberId = UserSettingsService.LoadSetting(BenchmarkClientConstants.BENCHMARK_MEMBERID_KEY);
            if (!String.IsNullOrEmpty(memberId)) { return memberId; }
            return null;
        }

        /// <summary>
        /// Writes only the per-user setting, so a member id set in application configuration still
        /// wins when read back.
        /// </summary>
        public void SaveMemberId(string memberId)
        {
            UserSettingsService.SaveSetting(BenchmarkClientConstants.BENCHMARK_MEMBERID_KEY, memberId);
        }

        /// <summary>
        /// Removes only the per-user value, so a configured member id survives a sign-off.
        /// </summary>
        public void DeleteMemberId()
        {
            UserSettingsService.DeleteSetting(BenchmarkClientConstants.BENCHMARK_MEMBERID_KEY);
        }

        public BenchmarkGlobalMetadata LoadGlobalMetadata()
        {
            LogDebug("BenchmarkClient: get global metadata");
            BenchmarkGlobalMetadataRequest request = new BenchmarkGlobalMetadataRequest();
            request.client = GetClient();
            request.version = GetVersion();

            JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
            string jsonRequest = javaScriptSerializer.Serialize(request);

            string resultData = Upload("globalmetadata", jsonRequest);

            JavaScriptSerializer deserializer = new JavaScriptSerializer();
            var result = deserializer.Deserialize(resultData, typeof(BenchmarkGlobalMetadata)) as BenchmarkGlobalMetadata;
            return result;
        }

        /// <summary>
        /// Posts the JSON to BENCHMARK_URL with the function name appended directly; for example,
        /// "join" becomes BENCHMARK_URL + "join". The constant must therefore end where a path
        /// segment can begin. Any failure is logged with the URL and rethrown unchanged, so every
        /// public method here lets network and HTTP errors reach its caller.
        /// </summary>
        private string Upload(string function, string requestData)
        {
            string webserviceUrl = BenchmarkClientConstants.BENCHMARK_URL + function;

            LogDebug("BenchmarkClient: starting upload to " + webserviceUrl);

            try
            {
                using (var client = new WebClient())
                {
                    // Sends the current Windows user's credentials if the server asks for them,
                    // and marks the request body as JSON.
                    client.UseDefaultCredentials = true;
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";

                    Uri uri = new Uri(webserviceUrl);

                    string result = client.UploadString(uri, requestData);

                    return result;
                }
            }
            catch (Exception ex)
            {
                LogError(String.Format("BenchmarkClient: error connecting to {0}. Error: {1}", webserviceUrl, ex.Message));
                throw;
            }
        }

        /// <summary>
        /// Friendly name of the current application domain, which for the default domain is the
        /// executable's file name.
        /// </summary>
        private string GetClient()
        {
            string exeName = AppDomain.CurrentDomain.FriendlyName;
            return exeName;
        }

        /// <summary>
        /// Builds the fingerprint sent with checks and submissions. solutionHashes starts as the
        /// hash code of each source file's bare name, and fileHashes holds the hash strings
        /// returned for the extracted content folder. Two summary values then go at the front: the
        /// XOR of the content strings' hash codes, then the sum of the name hashes. For example,
        /// name hashes 5 and 7 give a sum of 12, and the final list reads [projectXor, 12, 5, 7].
        /// </summary>
        private BenchmarkFingerprint GenerateFingerPrint(OBNOZOAnalysisResult obnoZoAnalysisResult, string folderWithExtractedProjectContents)
        {
            List<int> solutionHashes = new List<int>();

            if (obnoZoAnalysisResult.SourceFiles != null)
            {
                foreach (SerializedSourceFileViewModel sourceFile in obnoZoAnalysisResult.SourceFiles)
                {
                    string fileName = Path.GetFileName(sourceFile.Filename);

                    if (fileName != null)
                    {
                        solutionHashes.Add(fileName.GetHashCode());
                    }
                }
            }

            /*
             * we also compute the combined hashes of all solution members and store a hash of this numer as the first one in the list
             */
            IList<string> fileHashes = ProjectSerializer.GetHashCodesOfApplication(Path.Combine(folderWithExtractedProjectContents, OBNOZO.Engine.Constants.CONTENT_FOLDER_NAME));
            // Aggregate is seeded with 0, so an empty content hash list gives 0.
            // A single hash gives that hash's own code.
            int sumHashesProject= fileHashes.Select(p => p.GetHashCode()).Aggregate(0, (m, n) => m ^ n);
            // An empty name list, including a null SourceFiles, gives 0 the same way.
            // int.GetHashCode returns the int itself, so this is the plain sum of the name hashes,
            // which wraps on overflow in the default unchecked context.
            int sumHashesSolution= solutionHashes.Select(p => p.GetHashCode()).Aggregate(0, (m, n) => m + n);


            // Inserting the solution sum first and the project value second leaves the project
            // value at index 0 and the solution sum at index 1.
            solutionHashes.Insert(0, sumHashesSolution);
            solutionHashes.Insert(0, sumHashesProject);

            BenchmarkFingerprint benchmarkFingerPrint = new BenchmarkFingerprint()
            {
                fileHashes = fileHashes.ToArray(),
                solutionHashes = solutionHashes.Select(i => i.ToString()).ToArray(),
                analyzedElements = obnoZoAnalysisResult.AnalyzedElements,
                appliedVisitors = obnoZoAnalysisResult.AppliedRuleVisitors
            };

            return benchmarkFingerPrint;
        }

        /// <summary>
        /// Sends the fingerprint for the current result and returns the service's verdict. Unlike
        /// the other requests, memberId is sent as null rather than an empty string when none is
        /// stored.
        /// </summary>
        public BenchmarkFingerprintCheck IsUnknownFingerprint(OBNOZOAnalysisResult obnoZoAnalysisResult, string folderWithExtractedProjectContents)
        {
            BenchmarkFingerprintCheckRequest request = new BenchmarkFingerprintCheckRequest();
            request.memberId = GetMemberId();
            request.version = GetVersion();
            request.client = GetClient();
            request.fingerPrint = GenerateFingerPrint(obnoZoAnalysisResult, folderWithExtractedProjectContents);

            JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
            string jsonRequest = javaScriptSerializer.Serialize(request);

            string resultData = Upload("checkfingerprint", jsonRequest);

            JavaScriptSerializer deserializer = new JavaScriptSerializer();
            var result = deserializer.Deserialize(resultData, typeof(BenchmarkFingerprintCheck)) as BenchmarkFingerprintCheck;
            return result;
        }

        private string GetVersion()
        {
            // File version of the process's main module, so it reports the host executable rather
            // than this assembly.
            string version = Process.GetCurrentProcess().MainModule.FileVersionInfo.FileVersion;
			return version;
        }

        public BenchmarkRewardData LoadRewardData()
        {
            BenchmarkRewardDataRequest request = new BenchmarkRewardDataRequest();
            request.version = GetVersion();
            // The empty-string fallback makes the JSON carry "" instead of null for a user with no
            // member id.
            request.memberId = GetMemberId() ?? String.Empty;
            request.license = GetLicense();
            request.client = GetClient();

            JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
            string jsonRequest = javaScriptSerializer.Serialize(request);

            string resultData = Upload("rewarddata", jsonRequest);

            JavaScriptSerializer deserializer = new JavaScriptSerializer();
            var result = deserializer.Deserialize(resultData, typeof(BenchmarkRewardData)) as BenchmarkRewardData;
            return result;
        }

        private string GetLicense()
        {
            return TillstandService.GetLicenseStatus();
        }

        public static void GoToBenchmarkPortal()
        {
            // In the .NET Framework, Process.Start with a URL goes through the shell, which opens
            // it in the default browser.
            Process.Start(BenchmarkClientConstants.BENCHMARK_HOMEURL);
        }

        /// <summary>
        /// The reply is ignored, but a failed upload still throws.
        /// </summary>
        public void Log(string logMessage)
        {
            BenchmarkLogRequest request = new BenchmarkLogRequest();
            request.version = GetVersion();
            request.memberId = GetMemberId() ?? String.Empty;
            request.license = GetLicense();
            request.client = GetClient(); //calling application, e.g. the gui, the ebase...
            request.sender = GenerateSender(); //MAC address
            request.message = logMessage; //message to send for log...

            JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
            string jsonRequest = javaScriptSerializer.Serialize(request);

            string resultData = Upload("onlylog", jsonRequest);
        }

        public BenchmarkUserData Join(Dictionary<string, string> metadata, string existingMemberID)
        {
            string memberId = String.Empty;

            // A non-empty existing id is resent; otherwise memberId goes out as an empty string.
            if (!String.IsNullOrEmpty(existingMemberID))
            {
                memberId = existingMemberID;
            }

            BenchmarkJoinRequest request = new BenchmarkJoinRequest();
            request.version = GetVersion();
            request.memberId = memberId;
            request.license = GetLicense();
            request.client = GetClient(); //calling application, e.g. the gui, the ebase...
            request.sender = GenerateSender(); //MAC address
            // Metadata is flattened into key/value pairs. A null dictionary throws here, before
            // anything is sent.
            request.metadata = metadata.Select(m => new BenchmarkMetadata { code = m.Key, value = m.Value }).ToArray();

            JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
            string jsonRequest = javaScriptSerializer.Serialize(request);

            string resultData = Upload("join", jsonRequest);

            JavaScriptSerializer deserializer = new JavaScriptSerializer();
            var result = deserializer.Deserialize(resultData, typeof(BenchmarkUserData)) as BenchmarkUserData;
            // Only a reply with success set stores the returned id. Any other reply throws with
            // the service status, and a null reply leaves the status blank, since String.Format
            // prints null as empty.
            if (result != null && result.success)
            {
                SaveMemberId(result.memberId);
                return result;
            }
            else
            {
                throw new Exception(String.Format("BenchmarkClient: unsuccessful join. Result: {0}", result?.status));
            }
        }

        public BenchmarkUserData SignOff()
        {
            BenchmarkSignOffRequest request = new BenchmarkSignOffRequest();
            request.version = GetVersion();
            request.memberId = GetMemberId() ?? String.Empty;
            request.license = GetLicense();
            request.client = GetClient(); //calling application, e.g. the gui, the ebase...

            JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
            string jsonRequest = javaScriptSerializer.Serialize(request);

            string resultData = Upload("signoff", jsonRequest);

            JavaScriptSerializer deserializer = new JavaScriptSerializer();
            var result = deserializer.Deserialize(resultData, typeof(BenchmarkUserData)) as BenchmarkUserData;
            // The stored id is deleted only after the service confirms. On failure the id stays
            // and an exception is thrown.
            if (result != null && result.success)
            {
                DeleteMemberId();
                return result;
            }
            else
            {
                throw new Exception(String.Format("BenchmarkClient: unsuccessful join. Result: {0}", result?.status));
            }
        }

        public BenchmarkUserData LoadUserStatus()
        {
            BenchmarkUserDataRequest request = new BenchmarkUserDataRequest();
            request.version = GetVersion();
            request.memberId = GetMemberId() ?? String.Empty;
            request.license = GetLicense();
            request.client = GetClient();

            JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
            string jsonRequest = javaScriptSerializer.Serialize(request);

            string resultData = Upload("userdata", jsonRequest);

            JavaScriptSerializer deserializer = new JavaScriptSerializer();
            var result = deserializer.Deserialize(resultData, typeof(BenchmarkUserData)) as BenchmarkUserData;
            // Throws rather than returning an unsuccessful result, so callers get either a
            // confirmed status or an exception.
            if (result != null && result.success)
            {
                return result;
            }
            else
            {
                throw new Exception(String.Format("BenchmarkClient: unsuccessful call to user data. Result: {0}", result?.status));
            }
        }

        public BenchmarkSubmitResult SubmitBenchmarkData(OBNOZOAnalysisResult obnoZoAnalysisResult, string folderWithExtractedApplication, Dictionary<string, string> metadata)
        {
            BenchmarkSubmitRequest request = new BenchmarkSubmitRequest();
            request.version = GetVersion();
            request.memberId = GetMemberId() ?? String.Empty;
            request.license = GetLicense();
            request.client = GetClient();
            // As in Join, a null metadata dictionary throws before the upload.
            request.metadata = metadata.Select(m => new BenchmarkMetadata {code = m.Key, value = m.Value}).ToArray();
            request.sender = GenerateSender();

            request.data = BenchmarkDataGenerator.CreateBenchmarkData(obnoZoAnalysisResult);

            request.fingerprint = GenerateFingerPrint(obnoZoAnalysisResult, folderWithExtractedApplication);

            JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
            string jsonRequest = javaScriptSerializer.Serialize(request);

            string resultData = Upload("submit", jsonRequest);

            JavaScriptSerializer deserializer = new JavaScriptSerializer();
            var result = deserializer.Deserialize(resultData, typeof(BenchmarkSubmitResult)) as BenchmarkSubmitResult;

            // When the reply carries a new member id, it is stored so later calls send it.
            // Otherwise, the result is returned as it is, even when it is null.
            if (!String.IsNullOrEmpty(result?.newMemberId))
            {
                SaveMemberId(result.newMemberId);
            }

            return result;
        }

        /// <summary>
        /// Returns the physical address of the first interface, in enumeration order, whose status
        /// is up. The address is the separator-free hex string from PhysicalAddress.ToString. The
        /// result is an empty string when no interface is up, and also when that first interface
        /// has an empty address, as a loopback does.
        /// </summary>
        private string GenerateSender()
        {
            string macAddress = String.Empty;


            foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (n.OperationalStatus == OperationalStatus.Up)
                {
                    macAddress += n.GetPhysicalAddress().ToString();
                    break;
                }
            }
            return macAddress;
        }
    }
}
