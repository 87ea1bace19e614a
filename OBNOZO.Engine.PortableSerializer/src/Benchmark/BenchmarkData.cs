/*
 * Defines the statistics an analysis produces and the request and reply shapes exchanged with the
 * benchmark service. BenchmarkData groups four statistic blocks, and a BenchmarkSubmitRequest
 * carries it together with a BenchmarkFingerprint, member and license details and code/value
 * metadata pairs. The other requests mostly carry version, member, license and client strings.
 * Each reply type reports success, status, messages or computed values back. Only the dependency,
 * metric and rule statistics create their lists in constructors; every other list and array starts
 * null.
 */
using System;
using System.Collections.Generic;
namespace OBNOZO.Engine.PortableSerializer.Benchmark
{
    /// <summary>
    /// Sent as BenchmarkSubmitRequest.data. It has no constructor, so all four statistic blocks are
    /// null until assigned.
    /// </summary>
    public class BenchmarkData
    {
        public BenchmarkDataAnalysisStatistics AnalysisStatistics { get; set; }
        public BenchmarkDataMetricStatistics MetricStatistics { get; set; }
        public BenchmarkDataDependencyStatistics DependencyStatistics { get; set; }
        public BenchmarkDataRuleStatistics RuleStatistics { get; set; }
    }

    public class BenchmarkDataAnalysisStatistics
    {
        /// <summary>
        /// Kept as text, so its format is whatever the writer produced; nothing here parses it.
        /// </summary>
        public string AnalysisDuration { get; set; }
        public DateTime AnalysisDate { get; set; }
        /// <summary>
        /// The counts are plain int values; nothing here keeps them non-negative.
        /// </summary>
        public int NumberOfApps { get; set; }
        public int NumberOfSolutions { get; set; }
        public int NumberOfExceptions { get; set; }
        public int NumberOfPackages { get; set; }
        public int NumberOfAnalyzedElements { get; set; }
        public int NumberOfAppliedVisitors { get; set; }
        public string Version { get; set; }
    }

    public class BenchmarkDataDependencyEntry
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public int Count { get; set; }
    }
    public class BenchmarkDataDependencyStatistics
    {
        /// <summary>
        /// Both lists are created here so callers can add entries at once; assigning either
        /// property later replaces the list.
        /// </summary>
        public BenchmarkDataDependencyStatistics()
        {
            External = new List<BenchmarkDataDependencyEntry>();
            SharePoint = new List<BenchmarkDataDependencyEntry>();
        }
        /// <summary>
        /// External and SharePoint entries share one type and are told apart only by which list
        /// holds them.
        /// </summary>
        public List<BenchmarkDataDependencyEntry> External { get; set; }
        public List<BenchmarkDataDependencyEntry> SharePoint { get; set; }
    }

    public class BenchmarkDataMetricEntry
    {
        public string CheckId { get; set; }
        public string Category { get; set; }
        public string Name { get; set; }
        public int Number { get; set; }
    }
    public class BenchmarkDataMetricStatistics
    {
        /// <summary>
        /// Starts as an empty list that the setter can replace, as in the dependency statistics.
        /// </summary>
        public BenchmarkDataMetricStatistics()
        {
            Entries = new List<BenchmarkDataMetricEntry>();
        }
        public List<BenchmarkDataMetricEntry> Entries { get; set; }
    }

    public class BenchmarkDataRuleEntry
    {
        public string CheckId { get; set; }
        public string Name { get; set; }
        public string Category { get; set; }
        public int Count { get; set; }
        /// <summary>
        /// A plain string rather than SerializedNotificationSeverity, so its text is not checked
        /// against that enumeration here.
        /// </summary>
        public string Severity { get; set; }
    }
    public class BenchmarkDataRuleStatistics
    {
        public BenchmarkDataRuleStatistics()
        {
            Entries = new List<BenchmarkDataRuleEntry>();
        }
        public List<BenchmarkDataRuleEntry> Entries { get; set; }
    }
    public class BenchmarkFAQ
    {
        public string question { get; set; }
        public string answer { get; set; }
    }

    /// <summary>
    /// Identifies one analysis by the hashes of its solutions and files plus its element and
    /// visitor counts. The reply to a check reports isNewFingerprint and a message.
    /// </summary>
    public class BenchmarkFingerprint
    {
        public string[] solutionHashes { get; set; }
        public string[] fileHashes { get; set; }
        public int analyzedElements { get; set; }
        public int appliedVisitors { get; set; }
    }

    public class BenchmarkFingerprintCheckRequest
    {
        public string memberId { get; set; }
        public string version { get; set; }
        public string client { get; set; }
        /// <summary>
        /// Cased fingerPrint here but fingerprint in BenchmarkSubmitRequest, so any name-based
        /// mapping sees two different names.
        /// </summary>
        public BenchmarkFingerprint fingerPrint{ get; set; }
    }

    public class BenchmarkFingerprintCheck
    {
        public bool isNewFingerprint { get; set; }
        public string message { get; set; }
    }

    public class BenchmarkGlobalMetadata
    {
        /// <summary>
        /// Each BenchmarkUserMetadata groups code and title entries under its own code and title.
        /// </summary>
        public List<BenchmarkFAQ> faqs { get; set; }
        public List<BenchmarkUserMetadata> metadata { get; set; }
        public string messages { get; set; }
    }

    public class BenchmarkGlobalMetadataRequest
    {
        public string version { get; set; }
        public string client { get; set; }
    }

    public class BenchmarkJoinRequest
    {
        public string version { get; set; }
        public string license { get; set; }
        public string memberId { get; set; }
        public string client { get; set; }
        /// <summary>
        /// Join and submit send BenchmarkMetadata code/value pairs, while global metadata returns
        /// BenchmarkUserMetadata codes with titles. The code field is what the two shapes share.
        /// </summary>
        public BenchmarkMetadata[] metadata { get; set; }
        public string sender { get; set; }
    }

    public class BenchmarkLogRequest
    {
        public string version { get; set; }
        public string memberId { get; set; }
        public string license { get; set; }
        public string client { get; set; }
        public string sender { get; set; }
        public string message { get; set; }
    }
    public class BenchmarkMetadata
    {
        public string code { get; set; }
        public string value { get; set; }
    }

    public class BenchmarkStatusData
    {
        public bool success { get; set; }
        public string status { get; set; }
        /// <summary>
        /// All lowercase here but camel-cased as memberId and dateJoined in BenchmarkUserData, so
        /// the two replies do not share one name mapping. Dates stay strings in both.
        /// </summary>
        public string memberid { get; set; }
        public string datejoined { get; set; }
        public int isConsultant { get; set; }
    }

    public class BenchmarkRewardDataRequest
    {
        public string version { get; set; }
        public string memberId { get; set; }
        public string license { get; set; }
        public string client { get; set; }
    }
    public class BenchmarkRewardData
    {
        public int resultsTransmitted { get; set; }
        public List<BenchmarkRewardDataEntry> entries { get; set; }
    }

    public class BenchmarkRewardDataEntry
    {
        public string name { get; set; }
        public string title { get; set; }
        public string description { get; set; }
        /// <summary>
        /// The threshold of transmitted results for this entry. percentAchieved and isAwarded
        /// arrive already set; nothing here derives them from resultsTransmitted.
        /// </summary>
        public int minTransmittedResult { get; set; }
        public Boolean isAwarded { get; set; }
        public string dateAwarded { get; set; }
        public string requestRewardUrl { get; set; }
        public int percentAchieved { get; set; }
        public string percentAchievedDescription { get; set; }
    }
    public class BenchmarkSubmitRequest
    {
        public string version { get; set; }
        public string memberId { get; set; }
        public string license { get; set; }
        public string client { get; set; }
        public BenchmarkData data { get; set; }
        public BenchmarkFingerprint fingerprint { get; set; }
        public BenchmarkMetadata[] metadata { get; set; }
        public string sender { get; set; }
    }
    public class BenchmarkSubmitResult
    {
        public bool success { get; set; }
        public string message { get; set; }
        /// <summary>
        /// A separate field from the request's memberId; nothing here copies one into the other.
        /// </summary>
        public string newMemberId { get; set; }
    }

    public class BenchmarkSignOffRequest
    {
        public string version { get; set; }
        public string memberId { get; set; }
        public string license { get; set; }
        public string client { get; set; }
    }

    public class BenchmarkUserData
    {
        public bool success { get; set; }
        public string memberId { get; set; }
        public string status { get; set; }
        public string dateJoined { get; set; }
        public string statusWebPage { get; set; }
        public BenchmarkMetadata[] metadata { get; set; }
    }

    public class BenchmarkUserDataRequest
    {
        public string version { get; set; }
        public string memberId { get; set; }
        public string license { get; set; }
        public string client { get; set; }
    }
    public class BenchmarkUserMetadata
    {
        public string code { get; set; }
        public string title { get; set; }
        public List<BenchmarkUserMetadataEntry> data { get; set; }
    }

    public class BenchmarkUserMetadataEntry
    {
        public string code { get; set; }
        public string title { get; set; }
    }
}
