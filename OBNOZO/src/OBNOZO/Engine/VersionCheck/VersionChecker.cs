/*
 * Asks a configured update service for the newest version and reports the outcome through two
 * events. The constructor fixes the query parameters: the calling tool, an argument string, and a
 * "true"/"false" flag taken from analyisIsRunning, filling a missing tool or argument from the
 * environment where it can. CheckVersion builds the query URL from the installed assembly version
 * plus OS and device identifiers and starts an asynchronous download. The completion handler
 * compares the returned text with the installed version. Failures, whether thrown while starting
 * or reported by the download, end in GetNewestVersionFailed with an error-code prefix.
 */
using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Web;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Engine;
using OBNOZO.Engine.Tillstand;

namespace OBNOZO.Engine.VersionCheck
{
    public class VersionChecker
    {
        /// <summary>
        /// Read once at type initialization; CheckVersion appends the installed version directly to
        /// it, so the configured value must already end with the query start and the key for that
        /// version.
        /// </summary>
        public static readonly string URLCHECKFORUPDATES = ConfigurationHelper.GetValue("VersionCheckUrl");

        private readonly Version _installedVersion;
        private readonly string _sourceTool;
        private readonly bool _analysisIsRunning;
        private readonly string _obfuscated;
        private readonly string _argumentByUser;

        /// <summary>
        /// Raised with the parsed newest version and whether it is greater than the installed one.
        /// </summary>
        public event Action<Version, bool> GetNewestVersionCompleted;
        /// <summary>
        /// Raised with the error-code prefix followed by an exception message or by the unparseable
        /// response text.
        /// </summary>
        public event Action<string> GetNewestVersionFailed;

        public VersionChecker(string sourceTool, bool analyisIsRunning, string version = null)
        {
            _installedVersion = Assembly.GetExecutingAssembly().GetName().Version;

            _sourceTool = sourceTool;

            _analysisIsRunning = analyisIsRunning;
            _argumentByUser = version;

            if (string.IsNullOrEmpty(_sourceTool))
            {
                // Offline mode pins the tool name; otherwise EnvironmentInfo supplies it, and if
                // that throws _sourceTool stays null or empty.
                if (LicenseValidator.IsOfflineMode())
                {
                    _sourceTool = "PowerShell";
                }
                else
                {
                    try
                    {
                        _sourceTool = EnvironmentInfo.ParentNameWhenStandalone();
                    }
                    catch (Exception)
                    {
                        // continue with default tool
                    }
                }
            }

            // Same fallback for the argument: a failed lookup leaves the value exactly as passed
            // in.
            if (string.IsNullOrEmpty(_argumentByUser))
            {
                try
                {
                    _argumentByUser = EnvironmentInfo.ParentNameWhenStandaloneIncludingArgument();
                }
                catch (Exception)
                {
                    // continue with default
                }
            }

            // Sent in the URL as the licenseID query value.
            _obfuscated = _analysisIsRunning ? "true" : "false";
        }

        /// <summary>
        /// Re-read on every access and used both for the URL and for the comparison with the
        /// server's answer.
        /// </summary>
        public static Version InstalledVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version; }
        }

        public void CheckVersion()
        {
            try
            {
                WebClient webClient = new WebClient();
                // When a system proxy exists it is used with the process's default credentials.
                var proxy = WebRequest.GetSystemWebProxy();
                if (proxy != null)
                {
                    webClient.Proxy = proxy;
                    webClient.Proxy.Credentials = CredentialCache.DefaultCredentials;
                }
                webClient.UseDefaultCredentials = true;
                webClient.DownloadStringCompleted += DownloadStringCompleted;
                // Tool, argument and OS values are URL-encoded, e.g. a tool named "My Tool" is
                // sent as "My+Tool"; the device ID and the flag are appended as they are.
                var url = new Uri(URLCHECKFORUPDATES + InstalledVersion + "&tool=" + HttpUtility.UrlEncode(_sourceTool) 
                    + "&toolVersion=" + HttpUtility.UrlEncode(_argumentByUser) + "&os=" 
					+ HttpUtility.UrlEncode(GetOSDeviceID()) + "&deviceID=" + GetDeviceDeviceID() + "&licenseID=" + _obfuscated);
                // Returns at once; the outcome arrives later in the (object,
                // DownloadStringCompletedEventArgs) handler.
                webClient.DownloadStringAsync(url);
            }catch(Exception e)
            {
                // Exceptions while building the client or the URL, such as a malformed configured
                // URL making Uri throw, go to the same failure event as download errors.
                DownloadStringCompleted(e);
            }
        }

        /// <summary>
        /// Shared failure path: the message is the error-code prefix followed by the exception's
        /// message.
        /// </summary>
        private void DownloadStringCompleted(Exception e)
        {         
            string result = ErrorCodes.ERROR_VERSION_CHECK + e.Message;
            EventExtensions.Raise(GetNewestVersionFailed, result);
        }

        /// <summary>
        /// Not guarded here, so an exception from the footprint reaches CheckVersion's catch and
        /// the check fails.
        /// </summary>
        private string GetOSDeviceID()
        {
            return TillstandService.GetFootprint();
        }

        /// <summary>
        /// Any exception from the fingerprint is swallowed and replaced by a fixed placeholder, so
        /// the URL can still be built.
        /// </summary>
        private string GetDeviceDeviceID()
        {
            try
            {
                return FingerPrint.Value();
            }
            catch
            {
            }
            return "Not retreived";
        }

        /// <summary>
        /// Takes the first non-null IdentifyingNumber among the WMI product instances, disposing
        /// each one, then strips hyphens, e.g. "AB-12-CD" becomes "AB12CD"; any exception yields
        /// the placeholder.
        /// </summary>
        private string GetComputerProducts() {
            try
            {
                System.Management.ManagementClass mc = new System.Management.ManagementClass("Win32_ComputerSystemProduct");
				var moc = mc.GetInstances();
                string result = String.Empty;
                foreach (var item in moc.OfType<System.Management.ManagementObject>())
                {
                    if (result == String.Empty && item["IdentifyingNumber"] != null)
                    {
                        result = item["IdentifyingNumber"].ToString();
                    }
                    item.Dispose();
                }
                result = result.Replace("-", String.Empty);
                return result;
            }
            catch
            {
            }
            return "Not retreived";
        }
        /// <summary>
        /// Keeps the processorID of the first WMI processor instance; returns an empty string when
        /// there are none and the placeholder on any exception, including a null property value.
        /// </summary>
        private string GetProcessorId()
        {
            try
            {
                string cpuInfo = String.Empty;
                System.Management.ManagementClass mc = new System.Management.ManagementClass("Win32_Processor");
                foreach (System.Management.ManagementObject mo in mc.GetInstances())
                {
                    if(cpuInfo == String.Empty)
                    {
                        cpuInfo = mo.Properties["processorID"].Value.ToString();
                    }
                }
                return cpuInfo;
            } catch {
            }
            return "Not retreived";

    }

        private void DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            // A download error takes the failure path; otherwise the response body must parse as a
            // Version.
            if (e.Error != null)
            {
                DownloadStringCompleted(e.Error);
                return;
            }
            // This starting value is overwritten by TryParse, which sets it to null on failure.
            var newestVersion = InstalledVersion;
			if (Version.TryParse(e.Result, out newestVersion))
			{
			    bool newerVersionAvailable = false;
			    if (InstalledVersion < newestVersion)
			    {
			        newerVersionAvailable = true;
			    }
			    EventExtensions.Raise(GetNewestVersionCompleted, newestVersion, newerVersionAvailable);
			}
			else
			{
			    // An unparseable body, such as an HTML page, is passed on verbatim after the
			    // prefix.
			    EventExtensions.Raise(GetNewestVersionFailed, ErrorCodes.ERROR_VERSION_CHECK + e.Result);
			}
        }
    }

    
}
