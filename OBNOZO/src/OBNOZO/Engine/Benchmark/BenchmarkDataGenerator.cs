/*
 * Builds one benchmark record from a finished analysis result and turns it into a JSON string.
 * CreateBenchmarkData hands the same result to four private generators, and each fills its own
 * section: run totals, per-metric sums, grouped dependency counts and per-rule finding counts.
 * Each generator only reads the result. Null collections on the result leave counts at zero or
 * lists empty rather than failing. SerializeToJSON is a separate second step that takes the
 * finished record.
 */
using System;
using System.Linq;
using System.Management;

using System.Web.Script.Serialization;
using OBNOZO.Engine;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Engine.PortableSerializer.Benchmark;

namespace OBNOZO.Engine.Benchmark
{
    public class BenchmarkDataGenerator
    {
        #region Benchmark Data Creation

        /// <summary>
        /// Create Benchmark data from an OBNOZO analysis result
        /// </summary>
        /// <param name="obnoZoAnalysisResult">The analysis result to create the data from</param>
        /// <returns></returns>
        public static BenchmarkData CreateBenchmarkData(OBNOZOAnalysisResult obnoZoAnalysisResult)
        {
            BenchmarkData data = new BenchmarkData();

            // The four sections are independent reads of the same result, so their order does not
            // change the output; a null result makes this first call throw NullReferenceException.
            data.AnalysisStatistics = GenerateAnalysisStatistics(obnoZoAnalysisResult);

            data.MetricStatistics = GenerateMetricStatistics(obnoZoAnalysisResult);

            data.DependencyStatistics = GenerateDependencyStatistics(obnoZoAnalysisResult);

            data.RuleStatistics = GenerateRuleStatistics(obnoZoAnalysisResult);

            return data;
        }

        /// <summary>
        /// Produces one entry per enabled rule, sorted by name. The loaded-visitor list wins
        /// whenever it has at least one item, even if none is enabled; in that case the result is
        /// empty and RuleVisitors is not consulted.
        /// </summary>
        private static BenchmarkDataRuleStatistics GenerateRuleStatistics(OBNOZOAnalysisResult r)
        {
            BenchmarkDataRuleStatistics ruleStatistics = new BenchmarkDataRuleStatistics();

            if (r.LoadedRuleVisitors != null && r.LoadedRuleVisitors.Any())
            {
                foreach (SerializedLoadedVisitor visitor in r.LoadedRuleVisitors.Where(v => v.IsEnabled).OrderBy(v => v.Name))
                {
                    BenchmarkDataRuleEntry ruleEntry = new BenchmarkDataRuleEntry();
                    // Null texts become empty strings so every entry carries string values rather
                    // than null.
                    ruleEntry.CheckId = visitor.CheckId ?? "";
                    ruleEntry.Name = visitor.FullName ?? "";
                    // Loaded visitors supply no category, and the severity stays empty unless at
                    // least one finding exists for the rule.
                    ruleEntry.Category = string.Empty;
                    ruleEntry.Severity = string.Empty;
                    ruleEntry.Count = 0;
                    if (r.RuleNotifications != null)
                    {
                        // Counts findings whose CheckId equals the visitor's by ordinal string
                        // comparison; for example three matching notifications give Count 3.
                        ruleEntry.Count = r.RuleNotifications.Count(n => n.CheckId == visitor.CheckId);
                        if (ruleEntry.Count > 0)
                        {
                            // Takes the severity of the first matching finding in notification
                            // order, so when a rule's findings carry different severities only the
                            // first one is reported; Count above 0 means a match exists.
                            ruleEntry.Severity = r.RuleNotifications.FirstOrDefault(n => n.CheckId == visitor.CheckId)?.Severity.ToString();
                        }
                    }
                    // Add is called directly, so the statistics object's constructor must create
                    // Entries.
                    ruleStatistics.Entries.Add(ruleEntry);
                }
            }
            else if (r.RuleVisitors != null)
            { 
                // Fallback used only when no loaded visitors exist: the rule description supplies
                // category and default severity, and the severity does not depend on the actual
                // findings.
                foreach (SerializedRuleVisitor visitor in r.RuleVisitors.Where(v => v.IsEnabled).OrderBy(v => v.Name))
                {
                    BenchmarkDataRuleEntry ruleEntry = new BenchmarkDataRuleEntry();
                    ruleEntry.CheckId = visitor.CheckId ?? "";
                    ruleEntry.Name = visitor.Name ?? "";
                    ruleEntry.Category = visitor.Category ?? "";
                    ruleEntry.Severity = visitor.DefaultSeverity ?? "";
                    ruleEntry.Count = 0;
                    if (r.RuleNotifications != null)
                    {
                        ruleEntry.Count = r.RuleNotifications.Count(n => n.CheckId == visitor.CheckId);
                    }
                    ruleStatistics.Entries.Add(ruleEntry);
                }
            }
            

            return ruleStatistics;
        }

        /// <summary>
        /// Produces one entry per enabled metric, ordered by name, whose Number is the sum of
        /// MetricResult over notifications with the same CheckId; for example results 2, 5 and 0
        /// give 7, and no match gives 0.
        /// </summary>
        private static BenchmarkDataMetricStatistics GenerateMetricStatistics(OBNOZOAnalysisResult r)
        {
            BenchmarkDataMetricStatistics metrics = new BenchmarkDataMetricStatistics();

            if (r.MetricVisitors != null)
            {
                foreach (SerializedMetricVisitor visitor in r.MetricVisitors.Where(v => v.IsEnabled).OrderBy(v => v.Name))
                {
                    BenchmarkDataMetricEntry metricEntry = new BenchmarkDataMetricEntry();
                    metricEntry.CheckId = visitor.CheckId ?? "";
                    metricEntry.Name = visitor.Name ?? "";
                    metricEntry.Category = visitor.Category ?? "";
                    metricEntry.Number = 0;
                    if (r.MetricNotifications != null)
                    {
                        metricEntry.Number = r.MetricNotifications.Where(n => n.CheckId == visitor.CheckId).Sum(n => n.MetricResult);
                    }
                    metrics.Entries.Add(metricEntry);
                }
            }

            return metrics;
        }


        /// <summary>
        /// Assembly dependencies go to External and every other kind to SharePoint. Notifications
        /// without an ExternalElementDisplayName are dropped, and the rest are grouped by that
        /// display name so each name yields one entry whose Count is the group size.
        /// </summary>
        private static BenchmarkDataDependencyStatistics GenerateDependencyStatistics(OBNOZOAnalysisResult r)
        {
            BenchmarkDataDependencyStatistics dependencies = new BenchmarkDataDependencyStatistics();

            if (r.DependencyNotifications != null)
            {
                //external
                foreach (IGrouping<string, SerializedDependencyNotification> groupedDependencyNotification in r.DependencyNotifications.Where(n => n.Kind == SerializedDependencyNotification.DependencyNotficationKindList.AssemblyDependency).OrderBy(n => n.ExternalElementType).Where(n => !string.IsNullOrEmpty(n.ExternalElementDisplayName)).GroupBy(n => n.ExternalElementDisplayName))
                {
                    // GroupBy keeps source order inside each group, and the sequence was sorted by
                    // ExternalElementType first, so First returns the member with the lowest
                    // external type; its target name and type label the entry. A group is never
                    // empty, so First does not throw.
                    SerializedDependencyNotification dependencyNotification = groupedDependencyNotification.First();
                    if (dependencyNotification != null)
                    {
                        BenchmarkDataDependencyEntry dependencyEntry = new BenchmarkDataDependencyEntry();
                        dependencyEntry.Name = dependencyNotification.TargetElementDisplayName ?? "";
                        dependencyEntry.Type = dependencyNotification.TargetElementType ?? "";
                        // Two notifications sharing one display name give a single entry with
                        // Count 2.
                        dependencyEntry.Count = groupedDependencyNotification.Count();

                        dependencies.External.Add(dependencyEntry);
                    }
                }

                //SharePoint
                foreach (IGrouping<string, SerializedDependencyNotification> groupedDependencyNotification in r.DependencyNotifications.Where(n => n.Kind != SerializedDependencyNotification.DependencyNotficationKindList.AssemblyDependency).OrderBy(n => n.ExternalElementType).Where(n => !string.IsNullOrEmpty(n.ExternalElementDisplayName)).GroupBy(n => n.ExternalElementDisplayName))
                {
                    // Same filtering and grouping as above, applied to every kind other than
                    // assembly dependency.
                    SerializedDependencyNotification dependencyNotification = groupedDependencyNotification.First();
                    if (dependencyNotification != null)
                    {
                        BenchmarkDataDependencyEntry dependencyEntry = new BenchmarkDataDependencyEntry();
                        dependencyEntry.Name = dependencyNotification.TargetElementDisplayName ?? "";
                        dependencyEntry.Type = dependencyNotification.TargetElementType ?? "";
                        dependencyEntry.Count = groupedDependencyNotification.Count();

                        dependencies.SharePoint.Add(dependencyEntry);
                    }
                }
            }

            return dependencies;
        }


        /// <summary>
        /// Copies run totals straight from the result; a null version becomes "unknown" and a null
        /// duration an empty string.
        /// </summary>
        private static BenchmarkDataAnalysisStatistics GenerateAnalysisStatistics(OBNOZOAnalysisResult r)
        {
            BenchmarkDataAnalysisStatistics analysis = new BenchmarkDataAnalysisStatistics();
            analysis.AnalysisDate = r.DateCreated;
            analysis.AnalysisDuration = r.ExecutionTime ?? "";
            analysis.Version = r.VersionNumber ?? "unknown";
            analysis.NumberOfAppliedVisitors = r.AppliedRuleVisitors;
            analysis.NumberOfAnalyzedElements = r.AnalyzedElements;
            analysis.NumberOfPackages = r.NumberOfPackages;
            analysis.NumberOfExceptions = r.NumberOfExceptions;

            analysis.NumberOfSolutions = 0;
            analysis.NumberOfApps = 0;
            // Solutions and apps are counted by artifact type; files of other types add to
            // neither, and a null list leaves both at zero.
            if (r.SourceFiles != null)
            {
                analysis.NumberOfSolutions = r.SourceFiles.Count(f => f.ArtifactType == SerializedSourceFileViewModel.ArtifactTypeList.Solution);
                analysis.NumberOfApps = r.SourceFiles.Count(f => f.ArtifactType == SerializedSourceFileViewModel.ArtifactTypeList.App);
            }
            

            return analysis;
        }
        #endregion

        #region Helper functions
        /// <summary>
        /// Serializes benchmark data to a json string.
        /// </summary>
        /// <param name="benchmarkData"></param>
        /// <returns></returns>
        public static string SerializeToJSON(BenchmarkData benchmarkData)
        {
            // JavaScriptSerializer writes the record's public properties by name and throws
            // InvalidOperationException when the output exceeds MaxJsonLength, which defaults to
            // 2097152 characters; the JSON is then passed through JsonSegmenter.Split and that
            // string is returned.
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            return new JsonSegmenter(serializer.Serialize(benchmarkData)).Split();
        }

        #endregion
    }
}
