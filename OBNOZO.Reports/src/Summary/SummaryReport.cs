/*
 * Declares the summary report and its sections as marker classes whose attributes carry the
 * metadata. The report attribute sets the analysis type, the filename prefix and HTML-only output.
 * Each section attribute ties its section to the report with an order, a title and a description.
 * The shared section base supplies the exclusion fragments, and only the exceptions section
 * computes anything: a header count.
 */
using System.Linq;
using OBNOZO.Reports.Engine;
using OBNOZO.Sdk.Reports;

namespace OBNOZO.Reports.Summary
{
    /// <summary>
    /// This report is restricted to HTML output, unlike the rules, metrics, inventory and
    /// dependencies reports, whose attributes leave the format unset.
    /// </summary>
    [ReportMetadata(OBNOZO.Sdk.Reports.AnalysisType.SummaryReport, ShortName = "Summary", DisplayName = "OBNOZO Analysis Summary Report", Description = "The report provides a summary of the analysis results in charts and diagrams.", ReportOrder = 100, ReportFilenamePrefix = "Summary", SupportedOutputFormats = ReportOutputFormat.HTML)]
    public class SummaryReport : AnalysisResultReport, IAnalysisResultReport
    {
        /// <summary>
        /// The expression body builds a new three-element array on each read, so changing a
        /// returned array never affects later reads; the section base below repeats the same
        /// fragments.
        /// </summary>
        public override string[] ExclusionNotificationFilter => new[] { ".MigrationAssessment.", ".Transformation.", "SSOMMapping" };

        public override bool ShowMinimalGrids => true;
    }

    public class SummaryReportSection : ReportSection, IAnalysisResultReportSection
    {
        public override string[] ExclusionNotificationFilter => new [] { ".MigrationAssessment.", ".Transformation.", "SSOMMapping" };
    }    
    
    /// <summary>
    /// Executive Summary of the analysis results
    /// </summary>
    [ReportSectionMetadata(typeof(SummaryReport), DefaultOrder = 300, DisplayName = "Metrics Summary", Description = "Shows graphical information about the metrics", IsHighlighted = false)]
    public class SummaryMetrics : SummaryReportSection
    {
    }

    /// <summary>
    /// Summary of the analysis results
    /// </summary>
    [ReportSectionMetadata(typeof(SummaryReport), DefaultOrder = 200, DisplayName = "Code Quality", Description = "Shows graphical information about the code quality", IsHighlighted = true)]
    public class SummaryCodeQuality : SummaryReportSection    
    {
    }

    /// <summary>
    /// Shows the analysis settings
    /// </summary>
    [ReportSectionMetadata(typeof(SummaryReport), DefaultOrder = 1000, DisplayName = "Analysis Settings", Description = "Shows information about the analysis settings")]
    public class AnalysisSettings : SummaryReportSection
    {
    }

    /// <summary>
    /// Shows exceptions
    /// </summary>
    [ReportSectionMetadata(typeof(SummaryReport), DefaultOrder = 10000, DisplayName = "Exceptions", Description = "Shows information about the analysis settings", IsCollapsed = true)]
    public class ExceptionSummary : SummaryReportSection
    {
        /// <summary>
        /// Yields "N items" for an analysis result model and an empty string for null or any other
        /// type. N comes from a view model that is built anew on each call, whose Exceptions
        /// sequence Count() enumerates; three exceptions give "3 items".
        /// </summary>
        public override string GetSectionHeaderInfo(object model, IReportToGenerate report)
        {
            var result = model as OBNOZO.Engine.PortableSerializer.OBNOZOAnalysisResult;
            if (result != null)
            {
                var exceptions = new AnalysisResultReportViewModel(result, this, report).Exceptions;
                return exceptions.Count() + " items";
            }
            return "";
        }
    }
}
