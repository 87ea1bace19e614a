/*
 * Finds, stores and queries license files on disk, and passes every actual license decision to
 * LicenseValidator. LoadLicensesFromFolder returns the paths of .lic files, either from a given
 * folder or, when none is given, from the assembly's folder and from a fixed per-user subfolder of
 * local application data. SaveLicenses validates submitted license text and writes it into that
 * store. Most other public members are one-line wrappers that hand a list of paths or one path to
 * LicenseValidator; the parameterless overloads first load paths from the default locations.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Sdk.Reports;
using log4net;


namespace OBNOZO.Engine.Tillstand
{
    public static class TillstandService
    {
        /// <summary>
        /// Used only on the explicit-directory path of LoadLicensesFromFolder, so the two
        /// default-location lookups are logged per folder.
        /// </summary>
        private static readonly ILog logger =
            LogManager.GetLogger("OBNOZO.Tillstand");
        /// <summary>
        /// Returns full file paths, not file contents. A null or empty directory makes the method
        /// call itself for both default locations and concatenate the results without removing
        /// duplicates. A given directory that does not exist yields an empty list.
        /// </summary>
        public static List<string> LoadLicensesFromFolder(string directory)
        {
            var result = new List<string>();
            if (String.IsNullOrEmpty(directory))
            {
                try
                {
                    // Each default location has its own try block, so a failure in one, such as an
                    // unresolvable assembly location, does not stop the other from loading.
                    result.AddRange(LoadLicensesFromFolder(AssemblyDirectory));
                }
                catch { }
                try
                {
                    result.AddRange(LoadLicensesFromFolder(Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "TalvaVan/SPC")));
                }
                catch { }
            }
            else
            {
                logger.InfoFormat("Loading licenses from directory {0}.", directory);
                if (Directory.Exists(directory))
                {
                    // Only the top level of the folder is searched.
                    foreach (var licenseFile in Directory.GetFiles(directory, "*.lic"))
                    {
                        try
                        {
                            var file = licenseFile;
                            logger.InfoFormat("Found and loaded license file {0}.", licenseFile);
                            result.Add(file);
                        }
                        catch
                        {
                        }
                    }
                }
                logger.InfoFormat("Loaded {0} licenses from directory.", result.Count);
            }

            return result;
        }

        /// <summary>
        /// Converts the assembly's CodeBase URI to a local folder path. Uri.UnescapeDataString
        /// turns escapes such as %20 back into spaces before the file name is stripped.
        /// </summary>
        private static string AssemblyDirectory
        {
            get
            {
                string codeBase = Assembly.GetExecutingAssembly().CodeBase;
                UriBuilder uri = new UriBuilder(codeBase);
                string path = Uri.UnescapeDataString(uri.Path);
                return Path.GetDirectoryName(path);
            }
        }
        /// <summary>
        /// Adds license text to the folder store. Each new, non-empty entry is written to a
        /// temporary file so IsValidLicense, which takes a path, can check it. Valid entries are
        /// then copied into the store under a name built from EncodedMetadata.GetValue.
        /// </summary>
        public static void SaveLicenses(string multipleLicenses, string directory)
        {
            // An invalid entry does not stop processing. The flag is checked after the loop, so
            // any valid license in the same call is already saved when the exception is thrown.
            bool silentExceptionOccurred = false;
            if (String.IsNullOrEmpty(directory))
            {
                directory = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "TalvaVan/SPC");
            }
            if (Directory.Exists(directory) == false)
            {
                // The folder is created before the existing licenses are listed, so a first-time
                // save starts from an empty store rather than failing.
                Directory.CreateDirectory(directory);
            }

            List<string> knownLicenses = NormalizeLicenseStrings(LoadLicensesFromFolder(directory));
            if (String.IsNullOrEmpty(multipleLicenses) == false)
            {
                // WrapWithArray returns a one-element list, so the whole input string is handled
                // as a single license.
                foreach (var originalLicense in WrapWithArray(multipleLicenses))
                {
                    var license = originalLicense.Trim();
                    // Emptiness is tested on the trimmed text and membership on the normalized
                    // original. NormalizeLicenseString also trims, so both checks see the same
                    // surrounding whitespace.
                    if (String.IsNullOrEmpty(license) == false && knownLicenses.Contains(NormalizeLicenseString(originalLicense)) == false)
                    {
                        // Create a temporary file for processing.
                        string temporaryFilePath = Path.GetTempFileName();
                        File.WriteAllText(temporaryFilePath, license);
                        if (IsValidLicense(temporaryFilePath) == false)
                        {
                            silentExceptionOccurred = true;
                        }
                        else
                        {
                            string licenseHash = EncodedMetadata.GetValue(license);
                            // The stored name is a fixed prefix, the value returned for this text
                            // and ".lic", so it is picked up by the "*.lic" search on later loads.
                            File.WriteAllText(Path.Combine(directory, "SPCv2_" + licenseHash + ".lic"), license);
                            try { File.Delete(temporaryFilePath); }
                            catch { }
                        }
                    }
                }
            }

            if (silentExceptionOccurred == true)
            {
                throw new Exception("Uh-oh. An invalid license was submitted in the collection. The application will still load but will be unable to load the entire list of OBNOZO built-in and extension product features. Please check with your dealer.");
            }
        }
        private static List<string> NormalizeLicenseStrings(List<string> licenseStrings)
        {
            var result = new List<string>();
            foreach (var licenseString in licenseStrings)
            {
                result.Add(NormalizeLicenseString(licenseString));
            }
            return result;
        }
        /// <summary>
        /// Strips a fixed marker token and the PEM certificate header, then trims, so texts that
        /// differ only by these compare as equal in SaveLicenses.
        /// </summary>
        private static string NormalizeLicenseString(string licenseString)
        {
            licenseString = licenseString.Replace("XX7gzR0G4X", String.Empty);
            licenseString = licenseString.Replace("-----BEGIN CERTIFICATE-----", String.Empty);
            licenseString = licenseString.Trim();
            return licenseString;
        }

        private static List<string> WrapWithArray(string o)
        {
            return new List<string>()
            {
                o
            };
        }

        /// <summary>
        /// Returns true only when the text starts with "ST" and the next four characters parse as
        /// an Int32. "ST1234x" gives true and "STab12" gives false. Text shorter than six
        /// characters makes Substring throw, which is caught, so the result is false.
        /// </summary>
        private static bool IsEmailAddress(string email)
        {
            if (email.StartsWith("ST"))
            {
                try
                {
                    int result;
                    if (Int32.TryParse(email.Substring(2, 4), out result)) return true;
                }
                catch { }
            }
            return false;
        }

        /// <summary>
        /// These parameterless checks reload the file paths on every call; nothing is cached in
        /// this class.
        /// </summary>
        public static bool HasProfessional()
        {
            return HasProfessional(LoadLicensesFromFolder(null));
        }

        public static bool HasEnterprise()
        {
            return HasEnterprise(LoadLicensesFromFolder(null));
        }
        public static bool HasTrial()
        {
            return HasTrial(LoadLicensesFromFolder(null));
        }

        private static bool HasProfessional(List<string> licenses)
        {
            return LicenseValidator.CheckLicensesForFeature(licenses, LicenseValidator.SPCOPv2ProfessionalName);
        }

        private static bool HasEnterprise(List<string> licenses)
        {
            return LicenseValidator.CheckLicensesForFeature(licenses, LicenseValidator.SPCOPv2PremiumName);
        }
        private static bool HasTrial(List<string> licenses)
        {
            return LicenseValidator.CheckLicensesForFeature(licenses, LicenseValidator.SPCOPv2TrialName);
        }

        public static SerializedOBNOZOFeature GetAllCoveredFeatures(List<string> licenseFiles)
        {
            return LicenseValidator.ParseSerializedFeatures(licenseFiles);
        }
        public static string GetLicenseLongDisplayNameByKey(List<string> licenseFiles)
        {
            return LicenseValidator.JoinLicenseIds(licenseFiles);
        }
        public static string GetLicenseLongDisplayNameByKey(string licenseFile)
        {
            return LicenseValidator.GetLicensePayload(licenseFile);
        }
        public static string GetLicenseDisplayNameByKey(List<string> licenseFiles)
        {
            return LicenseValidator.BuildUsageSummary(licenseFiles);
        }
        internal static string GetUserEmailFromLicenses(List<string> licenseFiles)
        {
            return LicenseValidator.BuildFeatureSummary(licenseFiles);
        }
        public static string GetFootprint()
        {
            return GetFootprint(LoadLicensesFromFolder(null));
        }
        public static string GetFootprint(List<string> licenseFiles)
        {
            return LicenseValidator.BuildLicenseSummary(licenseFiles);
        }
        public static string GetLicenseDisplayNameByKey(string licenseFile)
        {
            return LicenseValidator.GetFeatureKey(licenseFile);
        }
        public static string GetLicenseDescription(string licenseFile)
        {
            return LicenseValidator.ProtectString(licenseFile);
        }
        public static bool IsValidLicense(List<string> licenseFiles)
        {
            return LicenseValidator.HasValidFeatures(licenseFiles);
        }
        public static bool IsValidLicense(string licenseFile)
        {
            return LicenseValidator.IsFeatureAllowed(licenseFile);
        }
        /// <summary>
        /// The return value and the out reason come straight from
        /// LicenseValidator.TryGetFirstLicense.
        /// </summary>
        public static bool IsCurrentLicenseExpiredE(List<string> licenseFiles, out string expirationReason)
        {
            return LicenseValidator.TryGetFirstLicense(licenseFiles, out expirationReason);
        }
        public static bool IsCurrentLicenseExpiredE(string licenseFile, out string expirationReason)
        {
            return LicenseValidator.TryDecodeString(licenseFile, out expirationReason);
        }

        public static string CheckLicense(OBNOZOFeature requiredLicense, List<string> licenseFiles)
        {
            return LicenseValidator.SerializeFeatures(requiredLicense, licenseFiles);
        }
        internal static void ResetLicenseState(List<string> licenseFiles)
        {
            LicenseValidator.SaveLicenseList(licenseFiles);
        }

        public static bool IsClientAppLicensedByKey(List<string> licenseFiles)
        {
            return LicenseValidator.AreAllFeaturesEnabled(licenseFiles);
        }
        public static bool IsCurrentLicenseTrial(List<string> licenseFiles)
        {
            return LicenseValidator.ContainsActiveFeatures(licenseFiles);
        }
        public static bool IsCurrentLicenseTrial(string licenseFile)
        {
            return LicenseValidator.IsEnabledProduct(licenseFile);
        }
        public static bool IsFeatureCoveredByLicense(OBNOZOFeature requiredFeature, List<string> licenseFiles, out string reasonWhyNot)
        {
            return LicenseValidator.TryValidateFeatures(requiredFeature, licenseFiles, out reasonWhyNot);
        }
        public static bool IsSPCOPv2EditionOnly(List<string> licenseFiles)
        {
            return LicenseValidator.AreAllUnlimitedLicenses(licenseFiles);
        }
        internal static bool HasLicenseForAnalysisType(List<string> licenseFiles, AnalysisType analysisType)
        {
            return LicenseValidator.IsAnalysisAllowed(licenseFiles, analysisType);
        }
        public static bool IsFreeAssessmentVersion()
        {
            return LicenseValidator.IsUnlimitedMode();
        }
        /// <summary>
        /// In free assessment mode, returns a single placeholder entry. Otherwise it builds one
        /// entry per license path, keyed by that path. An empty directory here means only the local
        /// application data folder, not the assembly folder as in LoadLicensesFromFolder(null). The
        /// outer catch swallows any failure and returns whatever was collected so far.
        /// </summary>
        public static Dictionary<string, SerializedLicense> GetLicenses(string directory)
        {
            var result = new Dictionary<string, SerializedLicense>();
            try
            {
                if (IsFreeAssessmentVersion())
                {
                    result.Add("No license required", new SerializedLicense()
                    {
                        LicenseTitle = "No license required",
                        LicenseDescription = "Assessment, Expiring"
                    });
                    return result;
                }

                if (String.IsNullOrEmpty(directory))
                {
                    directory = Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                        "TalvaVan/SPC");
                }
                foreach (var licenseFile in LoadLicensesFromFolder(directory))
                {
                    try
                    {
                        SerializedLicense license = new SerializedLicense();
                        var licenseDisplayName = GetLicenseDisplayNameByKey(licenseFile);
                        license.LicenseTitle = licenseDisplayName;
                        license.LicenseDescription = GetLicenseDescription(licenseFile);
                        // Keys are paths from one folder listing, so Add does not meet a duplicate
                        // key.
                        result.Add(licenseFile, license);
                    }
                    catch (Exception invalidX)
                    {
                        // When reading the title or description throws, the file still gets an
                        // entry, titled "Invalid: " plus its path and described by the exception
                        // message.
                        SerializedLicense license = new SerializedLicense();
                        license.LicenseTitle = "Invalid: " + licenseFile;
                        license.LicenseDescription = invalidX.Message;
                        result.Add(licenseFile, license);
                    }
                }

            }
            catch { }
            return result;
        }
        /// <summary>
        /// Maps each license path to its title. Because GetLicenses swallows errors, a failure
        /// shows up as fewer entries, not as an exception.
        /// </summary>
        public static Dictionary<string, string> GetLicenseDisplayNames(
            string directory)
        {
            var result = new Dictionary<string, string>();
            var licenses = GetLicenses(directory);
            foreach (var license in licenses.Keys)
            {
                result.Add(license, licenses[license].LicenseTitle);
            }
            return result;
        }

        internal static void ResetLicenseCache()
        {
            LicenseValidator.ResetAnalysisLog();
        }

        /// <summary>
        /// Same call as GetUserEmailFromLicenses, but over the licenses found in the default
        /// locations.
        /// </summary>
        public static string UserEmail()
        {
            return LicenseValidator.BuildFeatureSummary(TillstandService.LoadLicensesFromFolder(null));
        }

        internal static List<AnalysisType> GetLicensedAnalysisTypes(List<string> licenses)
        {
            return LicenseValidator.ParseAnalysisTypes(licenses);
        }

        public static bool IsFreeVersion()
        {
            return LicenseValidator.IsRegistrationComplete();
        }

        internal static void RefreshLicenseStore()
        {
            LicenseValidator.ClearCache();
        }

        internal static string GetLicenseStatus()
        {
            return LicenseValidator.GetSerialNumber();
        }
    }
}
