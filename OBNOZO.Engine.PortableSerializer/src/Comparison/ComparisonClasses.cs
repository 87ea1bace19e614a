/*
 * Data holders for comparing analysis runs over time. ApplicationSummary groups light run
 * summaries per application, plus runs tied to none. ComparableApplication keeps fully loaded
 * results per application. OBNOZOComparisonComparedAnalysisResult carries one run's totals,
 * per-rule and per-metric counts, and the rule, inventory and dependency findings that are new,
 * removed or changed against another run. The types hold no comparison logic, and list members are
 * created empty wherever a constructor exists.
 */
using System;
using System.Collections.Generic;

namespace OBNOZO.Engine.PortableSerializer.Comparison
{
    /// <summary>
    /// Both lists start empty; DateCreated stays DateTime.MinValue and ReportsCreated stays false
    /// until set.
    /// </summary>
    public class ApplicationSummary
    {
        public ApplicationSummary()
        {
            this.Applications = new List<ComparableApplicationSummary>();
            this.ResultsWithoutApplication = new List<ComparableApplicationResultSummary>();
        }
        public List<ComparableApplicationSummary> Applications { get; set; }
        public DateTime DateCreated { get; set; }
        public bool ReportsCreated { get; set; }
        public List<ComparableApplicationResultSummary> ResultsWithoutApplication { get; set; }
    }

    /// <summary>
    /// Pairs an application's name with the text shown for it.
    /// </summary>
    public class ApplicationNameMapping
    {
        public string ApplicationName { get; set; }
        public string DisplayName { get; set; }
    }

    /// <summary>
    /// One application with its run summaries; the list starts empty.
    /// </summary>
    public class ComparableApplicationSummary
    {
        public ComparableApplicationSummary()
        {
            this.AnalysisResults = new List<ComparableApplicationResultSummary>();
        }
        public string ApplicationName { get; set; }
        public List<ComparableApplicationResultSummary> AnalysisResults { get; set; }
    }

    /// <summary>
    /// Counts and file details for one run. There is no constructor, so SourceFiles stays null
    /// until assigned.
    /// </summary>
    public class ComparableApplicationResultSummary
    {
        public DateTime DateCreated { get; set; }
        public int NumberOfCriticalErrors { get; set; }
        public int NumberOfErrors { get; set; }
        public int NumberOfCriticalWarnings { get; set; }
        public int NumberOfWarnings { get; set; }
        public int NumberOfPackages { get; set; }
        public int NumberOfInformations { get; set; }
        public List<string> SourceFiles { get; set; }
        public string SettingsFilename { get; set; }
        public string Filename { get; set; }
        public string FilePath { get; set; }
    }

    /// <summary>
    /// Wraps one loaded result with the file name and path it came from, a flag for a failed load,
    /// and a display name. Timestamp is when the result was created; a failed load has none and
    /// sorts first.
    /// </summary>
    public class ComparableAnalysisResult : IEquatable<ComparableAnalysisResult>
    {
        public OBNOZOAnalysisResult AnalysisResult { get; set; }
        public string Filename { get; set; }
        public string FilePath { get; set; }
        public bool LoadingFailed { get; set; }
        public string AnalysisName { get; set; }

        public DateTime Timestamp
        {
            get
            {
                return this.AnalysisResult == null ? DateTime.MinValue : this.AnalysisResult.DateCreated;
            }
        }

        /// <summary>
        /// Defers to object equality, so two instances are equal only when they are the same
        /// object, and GetHashCode below stays consistent with that.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public int CompareTo(object obj)
        {
            return 0;
        }

        public bool Equals(ComparableAnalysisResult other)
        {
            return ReferenceEquals(this, other);
        }
    }

    /// <summary>
    /// AnalysisResultsOrdered starts empty, and this class does not sort it, so the order is
    /// whatever the caller adds.
    /// </summary>
    public class ComparableApplication
    {
        public ComparableApplication()
        {
            this.AnalysisResultsOrdered = new List<ComparableAnalysisResult>();
        }
        public string ApplicationName { get; set; }
        public List<ComparableAnalysisResult> AnalysisResultsOrdered { get; set; }
    }

    /// <summary>
    /// One described difference between runs, with Critical as its flag.
    /// </summary>
    public class OBNOZOAnalysisChange
    {
        public string Message { get; set; }
        public bool Critical { get; set; }
    }

    /// <summary>
    /// One run as seen in a comparison: date, settings, version, totals, per-rule and per-metric
    /// counts, and the change sets. All arrays and change objects are null until assigned.
    /// </summary>
    public class OBNOZOComparisonComparedAnalysisResult
    {
        public DateTime AnalysisDate { get; set; }
        public OBNOZOComparisonComparedMetricResult[] MetricResults { get; set; }
        public OBNOZOComparisonComparedRuleResult[] RuleResults { get; set; }
        public int NumberOfCriticalErrors { get; set; }
        public int NumberOfCriticalWarnings { get; set; }
        public int NumberOfDependencies { get; set; }
        public int NumberOfErrors { get; set; }
        public int NumberOfExceptions { get; set; }
        public int NumberOfInformations { get; set; }
        public int NumberOfInventories { get; set; }
        public int NumberOfMetrics { get; set; }
        public int NumberOfPackages { get; set; }
        public int NumberOfWarnings { get; set; }
        public string SettingsName { get; set; }
        public OBNOZORuleChangesResult RuleChanges { get; set; }
        public string VersionNumber { get; set; }
        public OBNOZOInventoryChangesResult InventoryChanges { get; set; }
        public OBNOZOAnalysisChange[] AnalysisChanges { get; set; }
        public OBNOZODependencyChangesResult DependencyChanges { get; set; }
        public string AnalysisName { get; set; }
        public string FullPath { get; set; }
    }

    /// <summary>
    /// Number holds the count for one metric visitor, identified by category, names and check ID.
    /// Description is read by the comparison report and set by nothing.
    /// </summary>
    public class OBNOZOComparisonComparedMetricResult
    {
        public int Number { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
        public string DisplayName { get; set; }
        public string Name { get; set; }
        public string CheckId { get; set; }
    }

    /// <summary>
    /// Same shape for a rule visitor, with its severity added.
    /// </summary>
    public class OBNOZOComparisonComparedRuleResult
    {
        public string Category { get; set; }
        public string DisplayName { get; set; }
        public string Name { get; set; }
        public int Number { get; set; }
        public string CheckId { get; set; }
        public string Severity { get; set; }
    }

    public class OBNOZODependencyResult
    {
        public string TargetDisplayName { get; set; }
        public int Count { get; set; }
    }

    /// <summary>
    /// Inventory findings split into new, removed and changed; each array is null until assigned.
    /// </summary>
    public class OBNOZOInventoryChangesResult
    {
        public OBNOZOInventoryViolationResult[] New { get; set; }
        public OBNOZOInventoryViolationResult[] Removed { get; set; }
        public OBNOZOInventoryViolationResult[] Changed { get; set; }
    }

    public class OBNOZOInventoryViolationResult
    {
        public string VisitorName { get; set; }
        public string Message { get; set; }
        public string DisplayName { get; set; }
        public string Package { get; set; }
    }

    /// <summary>
    /// Dependency targets that appeared or disappeared, each with its count.
    /// </summary>
    public class OBNOZODependencyChangesResult
    {
        public OBNOZODependencyResult[] New { get; set; }
        public OBNOZODependencyResult[] Removed { get; set; }
    }

    /// <summary>
    /// Rule findings split into new and removed; rules have no changed set.
    /// </summary>
    public class OBNOZORuleChangesResult
    {
        public OBNOZORuleViolationResult[] New { get; set; }
        public OBNOZORuleViolationResult[] Removed { get; set; }
    }

    /// <summary>
    /// One rule finding, with the visitor's identifying details, its message and the package it
    /// belongs to.
    /// </summary>
    public class OBNOZORuleViolationResult
    {
        public string VisitorFullName { get; set; }
        public string VisitorName { get; set; }
        public string VisitorCheckId { get; set; }
        public string VisitorSeverity { get; set; }
        public string VisitorCategory { get; set; }
        public string VisitorDisplayName { get; set; }
        public string Message { get; set; }
        public string Package { get; set; }
    }
    
}
