/*
 * Declares the metrics report and its four sections as attribute-tagged marker classes. The report
 * attribute sets the analysis type, display text, order 400 and filename prefix. Each section
 * attribute binds a section to the report with an order and a title. Sections share the exclusion
 * fragments through their base, and only the exceptions section derives a header count.
 */
using System.Linq;
using OBNOZO.Reports.Engine;
using OBNOZO.Sdk.Reports;

namespace OBNOZO.Reports.Metrics
{
    /// <summary>
    /// Unlike the summary and rules reports, this report class overrides no exclusion filter; only
    /// its section base does.
    /// </summary>
    [ReportMetadata(OBNOZO.Sdk.Reports.AnalysisType.MetricsReport, ShortName = "Metrics", DisplayName = "SharePoint Code Metrics Report", Description = "Provides detailed information about the amount of customizations to estimate the complexity and volume of the solutions.", ReportOrder = 400, ReportFilenamePrefix = "Metrics")]
    public class MetricsReport : AnalysisResultReport, IAnalysisResultReport
    {}

    public class MetricsReportSection : ReportSection, IAnalysisResultReportSection
    {
        /// <summary>
        /// Returns a new array on each read, with fragments identical to the other section bases.
        /// </summary>
        public override string[] ExclusionNotificationFilter => new[] { ".MigrationAssessment.", ".Transformation.", "SSOMMapping" };
    }

    /// <summary>
    /// Summary of the analysis results
    /// </summary>
    [ReportSectionMetadata(typeof(MetricsReport), DefaultOrder = 500, DisplayName = "Analysis Results", Description = "Shows information about the analysis settings")]
    public class AnalysisResults : MetricsReportSection, IAnalysisResultReportSection
    {
    }

    /// <summary>
    /// Summary of the analysis results
    /// </summary>
    [ReportSectionMetadata(typeof(MetricsReport), DefaultOrder = 1000, DisplayName = "Analysis Settings", Description = "Shows information about the analysis settings")]
    public class AnalysisSettings : MetricsReportSection, IAnalysisResultReportSection
    {
    }

    /// <summary>
    /// Summary of the analysis results
    /// </summary>
    [ReportSectionMetadata(typeof(MetricsReport), DefaultOrder = 200, DisplayName = "Dashboard", Description = "Shows graphical information about the analysis", IsHighlighted = true)]
    public class Dashboard : MetricsReportSection, IAnalysisResultReportSection
    {
    }

    /// <summary>
    /// Shows exceptions
    /// </summary>
    [ReportSectionMetadata(typeof(MetricsReport), DefaultOrder = 10000, DisplayName = "Exceptions", Description = "Shows information about the analysis settings", IsCollapsed = true)]
    public class ExceptionSummary : MetricsReportSection, IAnalysisResultReportSection
    {
        /// <summary>
        /// Returns an empty string unless the model is an analysis result. Otherwise it builds a
        /// view model for this section and report and counts its Exceptions, so two exceptions
        /// produce "2 items".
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
