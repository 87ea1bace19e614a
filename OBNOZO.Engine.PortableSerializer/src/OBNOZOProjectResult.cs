/*
 * Slim summary of one analysis run, built from a full result and able to produce a result back.
 * The constructor copies metadata, license fields, counts, source files, reports and statistics,
 * and GetAnalysisResult creates a new result from those values. Notifications, visitors,
 * categories, the tree and other members are not carried, so a rebuilt result has them null or
 * zero. Arrays move by reference, so the summary and both results share SourceFiles, Reports and
 * SolutionStatistics.
 */
using System;

namespace OBNOZO.Engine.PortableSerializer
{
    public class OBNOZOProjectResult
    {
        /// <summary>
        /// Leaves every member at its default; the properties are filled in afterwards.
        /// </summary>
        public OBNOZOProjectResult()
        {
            
        }

        /// <summary>
        /// A null result throws NullReferenceException at the first read. LicenseHasActivationIssue
        /// and LicenseChallengeCode are not copied here, so on a summary built this way they stay
        /// false and null, and they come back that way from GetAnalysisResult.
        /// </summary>
        public OBNOZOProjectResult(OBNOZOAnalysisResult result)
        {
            this.DateCreated = result.DateCreated;
            this.Identifier = result.Identifier;
            this.VersionNumber = result.VersionNumber;
            this.SettingsFilename = result.SettingsFilename;
            this.SettingsName = result.SettingsName;
            this.GeneratedWith = result.GeneratedWith;
            this.License = result.License;
            this.LicensedForEmail = result.LicensedForEmail;
            this.LicenseIsFreeVersion = result.LicenseIsFreeVersion;
            this.LicenseIsTrial = result.LicenseIsTrial;
            // The count of exceptions is copied but the Exceptions array itself is not.
            this.NumberOfExceptions = result.NumberOfExceptions;

            this.ExecutionDurationInSeconds = result.ExecutionDurationInSeconds;
            this.ExecutionTime = result.ExecutionTime;
            this.NumberOfPackages = result.NumberOfPackages;

            this.SourceFiles  = result.SourceFiles;
            this.AnalyzedElements = result.AnalyzedElements;
            this.AppliedRuleVisitors = result.AppliedRuleVisitors;
            this.Reports = result.Reports;
            this.NumberOfCriticalErrors = result.NumberOfCriticalErrors;
            this.NumberOfErrors = result.NumberOfErrors;
            this.NumberOfCriticalWarnings = result.NumberOfCriticalWarnings;
            this.NumberOfWarnings = result.NumberOfWarnings;
            this.NumberOfInformations = result.NumberOfInformations;
            this.NumberOfDependencies = result.NumberOfDependencies;
            this.NumberOfMetrics = result.NumberOfMetrics;
            this.NumberOfInventories = result.NumberOfInventories;
            this.SolutionStatistics = result.SolutionStatistics;
        }

        /// <summary>
        /// Every call returns a new result object; scalar fields are fresh copies, but arrays are
        /// the same instances this summary holds. Example: a summary with NumberOfErrors 3 and
        /// Reports R yields a result with NumberOfErrors 3, Reports R, and null RuleNotifications,
        /// MetricNotifications and ModellTree.
        /// </summary>
        public OBNOZOAnalysisResult GetAnalysisResult()
        {            
            OBNOZOAnalysisResult analysisResult = new OBNOZOAnalysisResult();
            analysisResult.DateCreated = this.DateCreated;
            analysisResult.Identifier = this.Identifier;
            analysisResult.VersionNumber = this.VersionNumber;
            analysisResult.SettingsFilename = this.SettingsFilename;
            analysisResult.SettingsName = this.SettingsName;
            analysisResult.GeneratedWith = this.GeneratedWith;
            analysisResult.License = this.License;
            analysisResult.LicensedForEmail = this.LicensedForEmail;
            analysisResult.LicenseIsFreeVersion = this.LicenseIsFreeVersion;
            analysisResult.LicenseIsTrial = this.LicenseIsTrial;
            // These two values come only from properties set directly on the summary.
            analysisResult.LicenseHasActivationIssue = this.LicenseHasActivationIssue;
            analysisResult.LicenseChallengeCode = this.LicenseChallengeCode;
            
            analysisResult.NumberOfExceptions = this.NumberOfExceptions;

            analysisResult.ExecutionDurationInSeconds = this.ExecutionDurationInSeconds;
            analysisResult.ExecutionTime = this.ExecutionTime;
            analysisResult.NumberOfPackages = this.NumberOfPackages;

            analysisResult.SourceFiles = this.SourceFiles;
            analysisResult.AnalyzedElements = this.AnalyzedElements;
            analysisResult.AppliedRuleVisitors = this.AppliedRuleVisitors;
            analysisResult.Reports = this.Reports;
            analysisResult.NumberOfCriticalErrors = this.NumberOfCriticalErrors;
            analysisResult.NumberOfErrors = this.NumberOfErrors;
            analysisResult.NumberOfCriticalWarnings = this.NumberOfCriticalWarnings;
            analysisResult.NumberOfWarnings = this.NumberOfWarnings;
            analysisResult.NumberOfInformations = this.NumberOfInformations;
            analysisResult.NumberOfDependencies = this.NumberOfDependencies;
            analysisResult.NumberOfMetrics = this.NumberOfMetrics;
            analysisResult.NumberOfInventories = this.NumberOfInventories;
            analysisResult.SolutionStatistics = this.SolutionStatistics;
          
            return analysisResult;
        }

        /// <summary>
        /// Each property mirrors the member of the same name on OBNOZOAnalysisResult and is copied
        /// in both directions. The two activation fields are the exception and go only toward the
        /// result.
        /// </summary>
        public DateTime DateCreated { get; set; }
        public string Identifier { get; set; }
        public string VersionNumber { get; set; }
        public string SettingsFilename { get; set; }
        public string SettingsName { get; set; }
        public string GeneratedWith { get; set; }
        public string License { get; set; }
        public bool LicenseIsFreeVersion { get; set; }
        public bool LicenseIsTrial { get; set; }
        public bool LicenseHasActivationIssue { get; set; }
        public string LicenseChallengeCode { get; set; }
        
        public int NumberOfExceptions { get; set; }

        public int ExecutionDurationInSeconds { get; set; }
        public string ExecutionTime { get; set; }
        public int NumberOfPackages { get; set; }

        public SerializedSourceFileViewModel[] SourceFiles { get; set; }
        public int AnalyzedElements { get; set; }
        public int AppliedRuleVisitors { get; set; }        
        public int NumberOfCriticalErrors { get; set; }
        public int NumberOfErrors { get; set; }
        public int NumberOfCriticalWarnings { get; set; }
        public int NumberOfWarnings { get; set; }
        public int NumberOfInformations { get; set; }
        public int NumberOfDependencies { get; set; }
        public int NumberOfMetrics { get; set; }
        public int NumberOfInventories { get; set; }
        public SerializedReport[] Reports { get; set; }
        public string LicensedForEmail { get; set; }

        public SerializedStatisticData[] SolutionStatistics { get; set; }
    }
}
