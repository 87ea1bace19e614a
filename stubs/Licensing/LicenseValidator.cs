/*
 * Stand-in for the licence validator, whose signing key is not part of the sources. It finds no
 * licence file valid and grants no feature: every check answers "not licensed", the feature check
 * throws with the reason, summaries are empty, and no free, evaluation, demo or offline mode is on.
 * Nothing (argument, setting, date or file) makes a check pass. A run therefore goes the way the
 * engine sends an unlicensed request: LicenseActivationHandler hands it to the restricted-analysis
 * preparer.
 */
using System;
using System.Collections.Generic;
using OBNOZO.Engine;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Engine.Tillstand;
using OBNOZO.Sdk.Reports;

internal static class LicenseValidator
{
    internal const string SPCOPv2ProfessionalName = "Professional";
    internal const string SPCOPv2PremiumName = "Premium";
    internal const string SPCOPv2TrialName = "Trial";

    private const string NoValidLicense = "No valid license was found.";

    #region Licence files

    internal static bool IsFeatureAllowed(string licenseFile)
    {
        return false;
    }

    internal static bool HasValidFeatures(List<string> licenseFiles)
    {
        return false;
    }

    internal static bool AnyLicenseIsValid(List<string> licenseFiles)
    {
        return false;
    }

    internal static ClientInformation ParseLicense(string licenseFile)
    {
        throw new InvalidOperationException(NoValidLicense + " " + licenseFile);
    }

    internal static ClientInformation GetClientInformation(string licenseFile)
    {
        throw new InvalidOperationException(NoValidLicense + " " + licenseFile);
    }

    /// <summary>
    /// True when the licence is expired or not valid, with the reason.
    /// </summary>
    internal static bool TryDecodeString(string licenseFile, out string reason)
    {
        reason = NoValidLicense;
        return true;
    }

    /// <summary>
    /// True when the licences are expired or not valid, with the reason.
    /// </summary>
    internal static bool TryGetFirstLicense(List<string> licenseFiles, out string reason)
    {
        reason = NoValidLicense;
        return true;
    }

    internal static bool IsEnabledProduct(string licenseFile)
    {
        return false;
    }

    internal static bool ContainsActiveFeatures(List<string> licenseFiles)
    {
        return false;
    }

    internal static bool AreAllFeaturesEnabled(List<string> licenseFiles)
    {
        return false;
    }

    internal static bool AreAllUnlimitedLicenses(List<string> licenseFiles)
    {
        return false;
    }

    internal static void SaveLicenseList(List<string> licenseFiles)
    {
    }

    internal static void ResetAnalysisLog()
    {
    }

    internal static void ClearCache()
    {
    }

    #endregion

    #region Features

    internal static bool CheckLicensesForFeature(List<string> licenseFiles, string editionName)
    {
        return false;
    }

    internal static SerializedOBNOZOFeature ParseSerializedFeatures(List<string> licenseFiles)
    {
        return SerializedOBNOZOFeature.None;
    }

    /// <summary>
    /// Throws, since no licence covers the required feature.
    /// </summary>
    internal static string SerializeFeatures(OBNOZOFeature requiredFeature, List<string> licenseFiles)
    {
        throw new Exception(Constants.EXCEPTIONLICENSEISSUE + NoValidLicense + " Required feature: " + requiredFeature);
    }

    internal static bool TryValidateFeatures(OBNOZOFeature requiredFeature, List<string> licenseFiles, out string reason)
    {
        reason = NoValidLicense;
        return false;
    }

    internal static bool IsAnalysisAllowed(List<string> licenseFiles, AnalysisType analysisType)
    {
        return false;
    }

    /// <summary>
    /// True when findings of the analysis type are to be anonymized: the type is not licensed.
    /// </summary>
    internal static bool CanRunAnalysis(List<string> licenseFiles, AnalysisType analysisType)
    {
        return true;
    }

    internal static List<AnalysisType> ParseAnalysisTypes(List<string> licenseFiles)
    {
        return new List<AnalysisType>();
    }

    #endregion

    #region Modes

    internal static bool IsUnlimitedMode()
    {
        return false;
    }

    internal static bool IsEvaluationMode()
    {
        return false;
    }

    internal static bool IsDemoMode()
    {
        return false;
    }

    internal static bool IsOfflineMode()
    {
        return false;
    }

    internal static bool IsRegistrationComplete()
    {
        return false;
    }

    #endregion

    #region Display

    internal static string JoinLicenseIds(List<string> licenseFiles)
    {
        return string.Empty;
    }

    internal static string GetLicensePayload(string licenseFile)
    {
        return string.Empty;
    }

    internal static string BuildUsageSummary(List<string> licenseFiles)
    {
        return string.Empty;
    }

    internal static string BuildFeatureSummary(List<string> licenseFiles)
    {
        return string.Empty;
    }

    internal static string BuildLicenseSummary(List<string> licenseFiles)
    {
        return string.Empty;
    }

    internal static string GetFeatureKey(string licenseFile)
    {
        return NoValidLicense;
    }

    internal static string ProtectString(string licenseFile)
    {
        return NoValidLicense;
    }

    internal static string GetSerialNumber()
    {
        return string.Empty;
    }

    #endregion
}
