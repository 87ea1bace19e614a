/*
 * Works out the activation state of a license file and, when needed, activates it against a remote
 * server. GetActivationState, CheckLicenseState and Activate each take the first suitable license
 * in the given list. They read its client information and any stored activation file, then either
 * validate a stored activation code or ask the server for a new one. SendRequest connects to a
 * server from a candidate list built from configuration, a web list, the registry and a config
 * file, runs a text handshake, and sends a method byte followed by a payload. Activation codes are
 * checked with a CRC16 over their payload plus the machine fingerprint, and with an expiry
 * compared against time adjusted by SyncTimeOffset.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using log4net;
using OBNOZO.Engine.PortableSerializer;

/// <summary>
/// Static, so the fingerprint, the activation file path and the validation flag are process-wide
/// and shared by every caller.
/// </summary>
internal static class LicenseManager
{
    private static readonly ILog Log = LogManager.GetLogger("TCP-AcitivationEngine");
    /// <summary>
    /// When true, ReadStoredActivation returns a pair of empty strings without touching disk and
    /// WriteStoredActivation writes nothing.
    /// </summary>
    private static bool validationDisabled = false;
    internal static bool UseLicenseFolder = true;
    /// <summary>
    /// Initialised while UseLicenseFolder is still true, because fields initialise in textual
    /// order, so changing that flag later does not move this path; ReadStoredActivation replaces it
    /// with whichever existing activation file it finds.
    /// </summary>
    private static string activationFilePath = Path.Combine(LicenseManager.GetLicenseFolder(), "activation.license");
    /// <summary>
    /// The assembly location is turned from a URI into a local path before its folder is taken.
    /// </summary>
    private static readonly string assemblyActivationFilePath = Path.GetDirectoryName(new Uri(Assembly.GetAssembly(typeof(LicenseManager)).Location).LocalPath) + "\\activation.license";
    #region MachineId
    /// <summary>
    /// An empty value means not yet computed, so GetFingerPrintBytes fills it on first use and
    /// reuses it afterwards.
    /// </summary>
    private static string fingerPrint = string.Empty;
    #endregion
    internal static bool IsValidationDisabled()
    {
        return validationDisabled;
    }
    internal static void SetValidationDisabled(bool a)
    {
        validationDisabled = a;
    }
    #region DirectoryPath
    public static string GetLicenseFolder()
    {
        if (UseLicenseFolder)
        {
            return OBNOZO.Sdk.Common.Registration.GetPathToLicenseFolder(OBNOZO.Sdk.Common.OBNOZOCommonTool.Aspose);
        }
        else
        {
            // CodeBase is a URI, so its path is unescaped (for example %20 back to a space) before
            // the folder name is taken.
            var uriBuilder = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
            return Path.GetDirectoryName(Uri.UnescapeDataString(uriBuilder.Path));
        }
    }

    #endregion
    #region MachineId
    /// <summary>
    /// Returns the UTF-8 bytes of the cached fingerprint as a List&lt;byte&gt; boxed as object;
    /// callers cast it back to List&lt;byte&gt; before use.
    /// </summary>
    internal static object GetFingerPrintBytes()
    {
        if (fingerPrint == string.Empty)
        {
            fingerPrint = OBNOZO.Engine.Tillstand.FingerPrint.Value();
        }
        return Encoding.UTF8.GetBytes(fingerPrint).ToList();
    }
    /// <summary>
    /// Keeps the given value only if it is a string of exactly two comma-separated parts whose
    /// second part is "v3", e.g. "abc,v3". Anything else, including null or a non-string, resets to
    /// the computed machine fingerprint.
    /// </summary>
    internal static void SetFingerPrint(object a)
    {
        string value = a as string;
        string[] split = value?.Split(',');
        if (value != null && split.Length == 2 && split[1] == "v3")
        {
            fingerPrint = (string)a;
        }
        else
        {
            // set the machine id fingerprint
            fingerPrint = OBNOZO.Engine.Tillstand.FingerPrint.Value();
        }
    }
    #endregion
    #region ActivateLicense

    /// <summary>
    /// Only the first license that passes IsFeatureAllowed is used. Messenger, OEM and trial
    /// licenses count as activated with no stored code. Otherwise an email without a code means the
    /// mail is pending, and no code means first activation. A stored code that fails validation
    /// leads to a fresh server activation.
    /// </summary>
    internal static OBNOZO.Engine.Tillstand.ActivationState GetActivationState(List<string> a)
    {
        if (!ArrayHelpers.HasItems(a))
        {
            return OBNOZO.Engine.Tillstand.ActivationState.InvalidLicense;
        }
        // Refreshes the server time offset so the expiry check in ValidateActivationCode uses the
        // current offset.
        LicenseManager.SyncTimeOffset();
        OBNOZO.Engine.Tillstand.ClientInformation clientInformation = new OBNOZO.Engine.Tillstand.ClientInformation();
        var activationCode = string.Empty;
        string path = string.Empty;
        foreach (var item in a)
        {
            if (LicenseValidator.IsFeatureAllowed(item))
            {
                // A parse failure is ignored, so the license still goes through
                // ReadClientInformation below.
                try
                {
                    var license = LicenseValidator.ParseLicense(item);
                    if (license.LicenseType == OBNOZOLicenseType.Messenger.ToString() || license.LicenseType == OBNOZOLicenseType.OEM.ToString() || license.IsTrial)
                    {
                        return OBNOZO.Engine.Tillstand.ActivationState.Activated;
                    }
                }
                catch { }
                clientInformation = ReadClientInformation(item, out activationCode);
                path = item;
                break;
            }
        }
        // An empty path means no entry passed IsFeatureAllowed.
        if (string.IsNullOrEmpty(path))
        {
            return OBNOZO.Engine.Tillstand.ActivationState.InvalidLicense;
        }
        if (clientInformation.LicenseType == OBNOZOLicenseType.Messenger.ToString() || clientInformation.LicenseType == OBNOZOLicenseType.OEM.ToString() || clientInformation.IsTrial)
        {
            return OBNOZO.Engine.Tillstand.ActivationState.Activated;
        }
        var emailAddress = clientInformation.EmailAddress;
        if (activationCode == string.Empty && !string.IsNullOrEmpty(emailAddress))
        {
            return OBNOZO.Engine.Tillstand.ActivationState.ActivationMailSent;
        }

        if (activationCode == string.Empty)
        {
            return OBNOZO.Engine.Tillstand.ActivationState.FirstTimeActivation;
        }

        // Reached only with a non-empty code; without an email the method falls through to
        // FirstTimeActivation.
        if (!string.IsNullOrEmpty(emailAddress))
        {
            var state = ValidateActivationCode(a, activationCode, clientInformation.EmailAddress);
            if (state == OBNOZO.Engine.Tillstand.ActivationState.InvalidActivationCode)
            {
                return Activate(emailAddress, a, false);
            }
            else
            {
                return state;
            }
        }
        return OBNOZO.Engine.Tillstand.ActivationState.FirstTimeActivation;
    }

    /// <summary>
    /// Checks a code and email supplied by the caller after syncing server time; on success
    /// ValidateActivationCode also writes the pair to the activation file.
    /// </summary>
    internal static OBNOZO.Engine.Tillstand.ActivationState ActivateWithEmail(List<string> a, string activationCode, string emailAddress)
    {
        if (!ArrayHelpers.HasItems(a))
        {
            return OBNOZO.Engine.Tillstand.ActivationState.InvalidLicense;
        }
        LicenseManager.SyncTimeOffset();
        return ValidateActivationCode(a, activationCode, emailAddress);
    }
    /// <summary>
    /// After a fixed marker string is removed and the rest is Base32-decoded, the layout is two CRC
    /// bytes followed by a payload whose first eight bytes are a double. The CRC covers the payload
    /// plus this machine's fingerprint bytes, so a code only validates on the machine whose
    /// fingerprint it was built with.
    /// </summary>
    private static OBNOZO.Engine.Tillstand.ActivationState ValidateActivationCode(List<string> a, string activationCode, string emailAddress)
    {
        if (activationCode == string.Empty)
        {
            return OBNOZO.Engine.Tillstand.ActivationState.FirstTimeActivation;
        }
        else
        {
            activationCode = activationCode.Replace(EncodedStringLoader.DecryptString(2070533727), string.Empty);
            List<byte> encryptedData = Base32Codec.DecodeBase32(activationCode).ToList();

            // The first two bytes are the expected CRC16; removing index 0 twice drops them from
            // the payload.
            byte[] key = encryptedData.Take(2).ToList().ToArray();
            encryptedData.RemoveAt(0);
            encryptedData.RemoveAt(0);

            List<byte> decodeBytes = encryptedData.ToList();
            decodeBytes.AddRange((List<byte>)LicenseManager.GetFingerPrintBytes());

            // A mismatch on either CRC byte rejects the code.
            var decodedKey = new Crc16Calculator().ComputeChecksumBytes(decodeBytes.ToArray());
            if (decodedKey[0] != key[0] || decodedKey[1] != key[1])
            {
                return OBNOZO.Engine.Tillstand.ActivationState.InvalidActivationCode;
            }

            // The double is an expiry in minutes, converted to ticks; e.g. 60 minutes gives
            // 36,000,000,000 ticks, and the code stays valid only while adjusted now is below that
            // tick count.
            long tickInterval = TimeSpan.FromMinutes(BitConverter.ToDouble(encryptedData.ToArray(), 0)).Ticks;
            DateTime currentDate = DateTime.Now.ToUniversalTime();
            // GetOffset holds local ticks minus server ticks as stored by SyncTimeOffset, or 0
            // when no server answered.
            if (currentDate.Ticks - TimeSync.GetOffset() >= tickInterval)
            {
                return OBNOZO.Engine.Tillstand.ActivationState.InvalidActivationCode;
            }

            // If no email was given, the one stored by a previous activation is reused so the
            // rewritten file keeps it.
            var possibleEmails = ReadStoredActivation(a);
            if (possibleEmails.Length == 2 && emailAddress == string.Empty && !string.IsNullOrEmpty(possibleEmails[1]))
            {
                emailAddress = possibleEmails[1];
            }

            // The code stored here is the form with the marker already removed.
            WriteStoredActivation(activationCode, emailAddress);
        }

        return OBNOZO.Engine.Tillstand.ActivationState.Activated;
    }
    #endregion
    #region GetClientInformation

    /// <summary>
    /// Sets a grace period by license type: 1825 days for ENTERPRISE and SharePointApps, otherwise
    /// 90, including when the type does not parse. It also sets the current fingerprint, and
    /// returns the stored code and email only if the email is well formed and the code validates as
    /// Activated.
    /// </summary>
    private static OBNOZO.Engine.Tillstand.ClientInformation ReadClientInformation(string a, out string activationCode)
    {
        activationCode = string.Empty;
        OBNOZO.Engine.Tillstand.ClientInformation info = LicenseValidator.GetClientInformation(a);
        OBNOZOLicenseType gracePeriod;
        int gracePeriodValue = 90;
        if (Enum.TryParse<OBNOZOLicenseType>(info.LicenseType, out gracePeriod))
        {
            switch (gracePeriod)
            {
                case OBNOZOLicenseType.ENTERPRISE:
                case OBNOZOLicenseType.SharePointApps:
                    gracePeriodValue = 1825;
                    break;
                case OBNOZOLicenseType.OfficeAutomation:
                    gracePeriodValue = 90;
                    break;
                default:
                    gracePeriodValue = 90;
                    break;
            }
        }
        info.GracePeriodDays = gracePeriodValue;
        info.MachineId = Encoding.UTF8.GetString(((List<byte>)LicenseManager.GetFingerPrintBytes()).ToArray());
        // Continues only if the stored file split into exactly two parts; an empty array (no file
        // found) or any other count leaves activationCode empty.
        var possibleEmails = ReadStoredActivation(new List<string>(new[] { a }));
        if(possibleEmails.Length != 2)
        {
            return info;
        }
        OBNOZO.Engine.Tillstand.EmailValidator val = new OBNOZO.Engine.Tillstand.EmailValidator();
        // A successful validation here also rewrites the activation file with the same pair.
        if (val.IsValidEmail(possibleEmails[1]) == false || ValidateActivationCode(new List<string>(new[] { a }), possibleEmails[0], possibleEmails[1])!=OBNOZO.Engine.Tillstand.ActivationState.Activated)
        {
            activationCode = string.Empty;
            return info;
        }
        activationCode = possibleEmails[0];
        info.EmailAddress = possibleEmails[1];
        return info;
    }


    /// <summary>
    /// Reads the current email and current activation code.
    /// </summary>
    private static string[] ReadStoredActivation(List<string> paths)
    {
        // Candidates are checked in order: the current activation file path, the assembly-folder
        // path, then the given license paths. For each that exists, activation.license is looked
        // for in the directory DirectoryHelper.GetDirectoryPath returns, and the first match wins.
        string path = activationFilePath;
        if (LicenseManager.IsValidationDisabled() == true)
        {
            return new string[] { string.Empty, string.Empty };
        }

        var allPaths = new List<string>();
        allPaths.AddRange(paths);
        allPaths.Insert(0, assemblyActivationFilePath);
        allPaths.Insert(0, activationFilePath);
        bool pathFound = false;
        foreach (string location in allPaths.Where(candidate => DirectoryHelper.PathExists(candidate)))
        {
            path = DirectoryHelper.GetDirectoryPath(location) + "\\activation.license";
            if (DirectoryHelper.PathExists(path) == true)
            {
                pathFound = true;
                break;
            }
        }

        // No file anywhere yields an empty array, which ReadClientInformation treats as nothing
        // stored.
        if (pathFound == false)
        {
            return new string[0];
        }
        // Remembers the found file so WriteStoredActivation replaces that same file.
        activationFilePath = path;
        //read the file
        var sr = new StreamReader(path);
        var emailIdentifierFromFile = sr.ReadToEnd();
        sr.Close();
        // The content is "code,email" as written by WriteStoredActivation, so index 0 is the code
        // and index 1 the email.
        return emailIdentifierFromFile.Split(',');
    }
    /// <summary>
    /// Writes the email and current activation code to the additional location.
    /// </summary>
    /// <param name="activationCode">The activation code.</param>
    /// <param name="emailAddress">The email address.</param>
    private static void WriteStoredActivation(string activationCode, string emailAddress)
    {
        if (LicenseManager.IsValidationDisabled() == true)
        {
            return;
        }

        // The old file is deleted and a new one created in its place.
        if (File.Exists(activationFilePath))
        {
            File.Delete(activationFilePath);
        }

        using (FileStream fs = File.Create(activationFilePath))
        {
            // Written as "code,email"; the code may be empty when only an email is being recorded.
            byte[] info = new UTF8Encoding(true).GetBytes(string.Format("{0},{1}", activationCode, emailAddress));
            fs.Write(info, 0, info.Length);
            fs.Close();
        }
    }

    /// <summary>
    /// Asks the server for its time with method 2 and an empty payload, reading the server ticks
    /// from response bytes 1 to 8 after the first byte. It stores local ticks minus server ticks;
    /// any failure sets the offset to 0, so expiry checks use unadjusted UTC.
    /// </summary>
    internal static void SyncTimeOffset()
    {
        try
        {
            long ticks = BitConverter.ToInt64(LicenseManager.SendRequest(2, string.Empty).ToArray(), 1);
            TimeSync.SetOffset(DateTime.Now.Ticks - ticks);
        }
        catch
        {
            TimeSync.SetOffset(0);
        }
    }
    /// <summary>
    /// Sends a request to an activation server over TCP and returns the response bytes.
    /// </summary>
    private static List<byte> SendRequest(byte method, byte[] b)
    {
        return LicenseManager.SendRequest(method, Encoding.UTF8.GetString(b));
    }
    /// <summary>
    /// The configured ActivationServer comes first, followed by the web, registry and config-file
    /// servers. The last candidate is tried first; if its socket is not connected, every candidate
    /// is tried from the start. An ActivationException is thrown when none connects.
    /// </summary>
    private static List<byte> SendRequest(byte method, string text)
    {
        List<string> activationServer = new List<string>() { OBNOZO.Sdk.ConfigurationHelper.GetValue("ActivationServer") };
        activationServer.AddRange(LicenseManager.GetActivationServers());
        string server = activationServer.Last();
        int port;
        server = LicenseManager.ParseServer(server, out port);

        TcpClient tc = new TcpClient();
        // Connection failures are swallowed here; IsSocketConnected decides whether to fall back
        // to the full list.
        try
        {
            tc = new TcpClient(server, port);
        }
        catch { }

        if (!TcpClientExtensions.IsSocketConnected(tc))
        {
            bool connected = false;
            foreach (var ss in activationServer)
            {
                server = LicenseManager.ParseServer(ss, out port);
                try
                {
                    tc = new TcpClient(server, port);
                }
                catch { }
                if (TcpClientExtensions.IsSocketConnected(tc))
                {
                    connected = true;
                    break;
                }
            }
            if (!connected)
            {
                throw new OBNOZO.Engine.Tillstand.ActivationException("Connection error", "Please make sure you are connected to the Internet and try again.");
            }
        }
        NetworkStream ns = tc.GetStream();
        string res = string.Empty;
        // The client sends a message chosen from the server's last reply until the server answers
        // "BYE". If the chosen message equals the one GetNextHandshakeMessage gives for a fixed
        // input, the exchange is treated as failed and aborted.
        while (res != "BYE")
        {
            string message = LicenseManager.GetNextHandshakeMessage(res);
            if (message == LicenseManager.GetNextHandshakeMessage(EncodedStringLoader.DecryptString(2070521653)))
            {
                throw new OBNOZO.Engine.Tillstand.ActivationException("Connection error", "Please make sure you are connected to the Internet and try again.");
            }
            byte[] b = System.Text.Encoding.UTF8.GetBytes(message);
            ns.Write(b, 0, b.Length);
            byte[] resBytes = new byte[64];
            int l = ns.Read(resBytes, 0, resBytes.Length);
            // Replies are read into a 64-byte buffer, and only the l bytes actually read form the
            // reply.
            res = System.Text.Encoding.UTF8.GetString(resBytes).Substring(0, l);
        }
        if (text != string.Empty)
        {
            text = new RuntimeCodeCompiler(LicenseKind.Default, text).Output;
        }
        var requestBytes = System.Text.Encoding.UTF8.GetBytes(text).ToList();
        // The method byte goes first, e.g. 2 for the time request or 0xC4 for activation.
        requestBytes.Insert(0, method);
        var b1 = requestBytes.ToArray();
        ns.Write(b1, 0, b1.Length);

        // The response comes from a single read into 1000 bytes and is returned whole, trailing
        // zeros included. A zero-byte read means the server closed without answering.
        byte[] bb = new byte[1000];
        if (ns.Read(bb, 0, bb.Length) == 0)
        {
            throw new OBNOZO.Engine.Tillstand.ActivationException("Unknown error", "Please contact the server administrator.");
        }

        tc.Close();
        return bb.ToList();
    }
    /// <summary>
    /// Splits "host:port" on the colon, using port 8080 when there is no colon or the second part
    /// is not a number; e.g. "host:9000" gives host and 9000, while "host" gives host and 8080. A
    /// leading '[' is trimmed from the host.
    /// </summary>
    private static string ParseServer(string server, out int port)
    {
        port = 8080;
        if (server.Contains(":"))
        {
            if (!int.TryParse(server.Split(new string[] { ":" }, StringSplitOptions.None)[1], out port))
            {
                port = 8080;
            }
            server = server.Split(new string[] { ":" }, StringSplitOptions.None)[0].TrimStart('[');
        }
        return server;
    }
    /// <summary>
    /// Maps the server's previous reply to the next client message. An empty reply starts the
    /// handshake, and any unrecognised reply maps to a fixed fallback message.
    /// </summary>
    private static string GetNextHandshakeMessage(string request)
    {
        if (request == string.Empty)
        {
            return EncodedStringLoader.DecryptString(2070520923);
        }
        if (request == EncodedStringLoader.DecryptString(2070521755))
        {
            return EncodedStringLoader.DecryptString(2070520884);
        }
        if (request == EncodedStringLoader.DecryptString(2070520932))
        {
            return EncodedStringLoader.DecryptString(2070520859);
        }
        if (request == EncodedStringLoader.DecryptString(2070520950))
        {
            return EncodedStringLoader.DecryptString(2070521086);
        }
        if (request == EncodedStringLoader.DecryptString(2070520900))
        {
            return EncodedStringLoader.DecryptString(2070521036);
        }
        return EncodedStringLoader.DecryptString(2070521041);
    }
    /// <summary>
    /// Order matters: SendRequest tries the last entry first, so a config-file server, if present,
    /// is attempted before the others.
    /// </summary>
    private static List<string> GetActivationServers()
    {
        var servers = new List<string>();
        LicenseManager.AddServersFromWeb(servers);
        LicenseManager.AddServerFromRegistry(servers);
        LicenseManager.AddServerFromConfigFile(servers);
        return servers;
    }
    /// <summary>
    /// Downloads the list from ActivationServerListUrl as ASCII, adds each piece split on
    /// "&lt;br&gt;", and puts the raw text under "OfflineServer-Def" in local storage data. On a
    /// web timeout it reads that setting instead and splits it on ';'. Other web errors add
    /// nothing.
    /// </summary>
    private static void AddServersFromWeb(List<string> outputList)
    {
        try
        {
            // Allocate input buffer:
            byte[] readBuffer = new byte[8192];

            // Initialize string builder:
            StringBuilder result = new StringBuilder();

            // Create a request object:
            System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(OBNOZO.Sdk.ConfigurationHelper.GetValue("ActivationServerListUrl"));

            // Get response:
            using (System.Net.HttpWebResponse resp = (System.Net.HttpWebResponse)req.GetResponse())
            {
                // Get response stream:
                using (Stream respStream = resp.GetResponseStream())
                {
                    // Read response stream chunk-wise:
                    int bytesRead = 0;
                    do
                    {
                        if (respStream != null)
                        {
                            // Read chunk from response stream:
                            bytesRead = respStream.Read(readBuffer, 0, readBuffer.Length);
                        }

                        // If something has been read:
                        if (bytesRead != 0)
                        {
                            // Convert byte array to string:
                            string s = Encoding.ASCII.GetString(readBuffer, 0, bytesRead);
                            result.Append(s);
                        }
                    }
                    while (bytesRead > 0);
                }
            }

            // Every "<br>"-separated piece becomes a candidate, including empty ones.
            List<string> serverOut = result.ToString().Split(new string[] { "<br>" }, StringSplitOptions.None).ToList();
            OBNOZOLocalStorageData localData = new OBNOZOLocalStorageData();
            OBNOZOUserSetting record = new OBNOZOUserSetting()
            {
                Key = "OfflineServer-Def",
                Value = result.ToString()
            };
            localData.UserSettings.Add(record);
            outputList.AddRange(serverOut);
        }
        catch (WebException e) // most likely connection timed out
        {
           if (e.Status == WebExceptionStatus.Timeout)
            {
                OBNOZOLocalStorageData localData = new OBNOZOLocalStorageData();
                OBNOZOUserSetting record = localData.UserSettings.FirstOrDefault(s => s.Key == "OfflineServer-Def");
                if (record != null)
                {
                    List<string> offlineServer = record.Value.Split(';').ToList();
                    outputList.AddRange(offlineServer);
                }
            }
        }
    }
    /// <summary>
    /// Adds the server value stored in the registry under a fixed name; a missing value or any
    /// error adds nothing.
    /// </summary>
    private static void AddServerFromRegistry(List<string> outputList)
    {
        try
        {
            RegistryStore store = new RegistryStore();
            string server = store.GetValue(EncodedStringLoader.DecryptString(2070521163));
            if (server == null)
            {
                return;
            }

            outputList.Add(server);
        }
        catch
        {
        }
    }
    /// <summary>
    /// Adds the server from a key-value config file only when the file exists and has the section
    /// and key; any error adds nothing.
    /// </summary>
    private static void AddServerFromConfigFile(List<string> outputList)
    {
        try
        {
            string section = EncodedStringLoader.DecryptString(2070521175);
            string key = EncodedStringLoader.DecryptString(2070521163);
            KeyValueConfigFile configFile = new KeyValueConfigFile(EncodedStringLoader.DecryptString(2070521125));
            if (configFile.ConfigFileExists() && configFile.HasSetting(section, key))
            {
                outputList.Add(configFile.GetSetting(section, key));
            }
        }
        catch
        {
        }
    }
    #endregion
    #region Email
    /// <summary>
    /// Uses the first allowed license that TryDecodeString cannot decode. A missing DateCreated
    /// means invalid and no email means first activation; otherwise it runs Activate without
    /// forcing.
    /// </summary>
    internal static OBNOZO.Engine.Tillstand.ActivationState CheckLicenseState(List<string> licenses)
    {
        string activationCode = string.Empty;
        var info = LicenseManager.FindClientInformation(licenses, out activationCode);
        if (string.IsNullOrEmpty(info.DateCreated))
        {
            return OBNOZO.Engine.Tillstand.ActivationState.InvalidLicense;
        }
        if (info.EmailAddress == string.Empty)
        {
            return OBNOZO.Engine.Tillstand.ActivationState.FirstTimeActivation;
        }
        return LicenseManager.Activate(info.EmailAddress, licenses, false);
    }
    #endregion

    /// <summary>
    /// Returns information for the first license that passes IsFeatureAllowed and fails
    /// TryDecodeString. With none, it returns a new ClientInformation and an empty code; callers
    /// read an empty DateCreated as an invalid license.
    /// </summary>
    internal static OBNOZO.Engine.Tillstand.ClientInformation FindClientInformation(List<string> a, out string activationCode)
    {
        foreach (string item in a)
        {
            string decoded;
            if (LicenseValidator.IsFeatureAllowed(item) == true && LicenseValidator.TryDecodeString(item, out decoded) == false)
            {
                var info = LicenseManager.ReadClientInformation(item, out activationCode);
                return info;
            }
        }
        activationCode = string.Empty;
        return new OBNOZO.Engine.Tillstand.ClientInformation();
    }
    /// <summary>
    /// Without forcing, a stored code is validated locally and the server is not contacted. A new
    /// email while another is known and no code is stored returns ActivationMailSent. Otherwise, or
    /// when forced, the email is stored and the information is sent with method 0xC4, the payload
    /// prefixed with 3.
    /// </summary>
    internal static OBNOZO.Engine.Tillstand.ActivationState Activate(string emailAddress, List<string> filePath, bool forceActivation)
    {
        if (!ArrayHelpers.HasItems(filePath))
        {
            return OBNOZO.Engine.Tillstand.ActivationState.InvalidLicense;
        }
        SyncTimeOffset();
        var activationCode = string.Empty;
        var info = LicenseManager.FindClientInformation(filePath, out activationCode);
        info.Force = forceActivation;
        if (string.IsNullOrEmpty(info.DateCreated))
        {
            return OBNOZO.Engine.Tillstand.ActivationState.InvalidLicense;
        }
        else
        {
            // Captured before any request: on a first activation the server's reply is not
            // validated here, and ActivationMailSent is returned instead.
            var firstActivation = activationCode == string.Empty;
            if (info.Force == false)
            {
                if (emailAddress == string.Empty)
                {
                    emailAddress = info.EmailAddress;
                }
                else
                {
                    if (!string.IsNullOrEmpty(info.EmailAddress) && activationCode == string.Empty)
                    {
                        return OBNOZO.Engine.Tillstand.ActivationState.ActivationMailSent;
                    }

                    info.EmailAddress = emailAddress;
                    // Stores the new email with the current, possibly empty, code before the
                    // server is contacted.
                    LicenseManager.WriteStoredActivation(activationCode, emailAddress);
                }
                if (activationCode != string.Empty)
                {
                    return ValidateActivationCode(filePath, activationCode, emailAddress);
                }
            }
            else
            {
                info.EmailAddress = emailAddress;
                LicenseManager.WriteStoredActivation(activationCode, emailAddress);
            }
            List<byte> buffer;
            try
            {
                var serializedLicense = ClientInformationMarshaller.ToBytes(info).ToList();
                serializedLicense.Insert(0, 3);
                buffer = LicenseManager.SendRequest(0xC4, serializedLicense.ToArray());
                // The first byte must be 0xFF; this failure, like any network error, is caught
                // below and rethrown as an ActivationException with a connection message.
                if (buffer[0] != (byte)0xff)
                {
                    throw new OBNOZO.Engine.Tillstand.ActivationException("Unknown error", "Please contact the server administrator.");
                }
            }
            catch (Exception x)
            {
                Log.ErrorFormat("Unable to Activate the License. Reason : {0}", x.Message);
                throw new OBNOZO.Engine.Tillstand.ActivationException("Unknown error", "Please make sure you are connected to the Internet and try again.");
            }
            // Status bytes FF 00 00 mean checked out and FF 01 00 mean waiting for email; anything
            // else carries an activation code after the first byte.
            var firstBit = new List<byte>() { buffer[0], buffer[1], buffer[2] };
            if (firstBit.SequenceEqual(new List<byte>() { 255, 0, 0 }))
            {
                //is checked out
                return OBNOZO.Engine.Tillstand.ActivationState.LicenseCheckedOut;
            }
            else if (firstBit.SequenceEqual(new List<byte>() { byte.MaxValue, (byte)1, (byte)0 }))
            {
                // waiting for email
                return OBNOZO.Engine.Tillstand.ActivationState.ActivationMailSent;
            }
            else if (firstActivation)
            {
                return OBNOZO.Engine.Tillstand.ActivationState.ActivationMailSent;
            }
            // Drops the FF status byte, then decodes the rest as UTF-8 and cuts it at the first
            // NUL, since the 1000-byte buffer is zero-padded.
            buffer.RemoveAt(0);
            activationCode = Encoding.UTF8.GetString(buffer.ToArray());
            var num = activationCode.IndexOf('\0');
            if (num >= 0)
            {
                activationCode = activationCode.Substring(0, num);
            }
            return ValidateActivationCode(filePath, activationCode, emailAddress);
        }
    }
    #region Request Info
    /// <summary>
    /// Serialises and Base32-encodes the information of the first allowed license, with a freshly
    /// computed fingerprint rather than the cached one. Returns an empty string when no license is
    /// allowed.
    /// </summary>
    public static string ExportMachineLicense(List<string> filePath)
    {
        string path = filePath.FirstOrDefault(new Func<string, bool>(LicenseValidator.IsFeatureAllowed));
        if (path == null)
        {
            return string.Empty;
        }
        OBNOZO.Engine.Tillstand.ClientInformation clientInformation = LicenseValidator.GetClientInformation(path);
        clientInformation.MachineId = OBNOZO.Engine.Tillstand.FingerPrint.Value();
        return Base32Codec.EncodeBase32(ClientInformationMarshaller.ToBytes(clientInformation));
    }
    #endregion
}
