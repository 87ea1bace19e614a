/*
 * Declares the per-application summary report and its three sections as empty classes whose
 * attributes give the metadata. The report attribute sets the analysis type, order, filename
 * prefix and HTML-only output. Each section attribute sets an order, a title and a highlight flag:
 * code quality status at 100, details at 200 and metrics at 300.
 */
using OBNOZO.Reports.Engine;
using OBNOZO.Sdk.Reports;

namespace OBNOZO.Reports.ComparisonApplicationReports
{
    /// <summary>
    /// Uses the same analysis type and ReportOrder 100 as both summary reports; it differs from the
    /// overall summary report only in its names, its filename prefix ApplicationSummary and the
    /// interface it implements.
    /// </summary>
    [ReportMetadata(AnalysisType.SummaryReport, ShortName = "Application Summary", DisplayName = "Application Summary", Description = "Summary of analysis results for a single application", ReportOrder = 100, ReportFilenamePrefix = "ApplicationSummary", SupportedOutputFormats = ReportOutputFormat.HTML)]
    public class ComparisonApplicationReport : ComparisonResultReport, IComparisonApplicationSummaryReport
    {
    }

    /// <summary>
    /// Executive Summary of the analysis results
    /// </summary>
    [ReportSectionMetadata(typeof(ComparisonApplicationReport), DefaultOrder = 200, DisplayName = "Code Quality Details", Description = "Shows detailed changes in code quality", IsHighlighted = false)]
    public class ComparisonApplicationCodeQualityDetails : ComparisonResultReportSection, IComparisonApplicationSummaryReportSection
    {
    }

    /// <summary>
    /// Executive Summary of the analysis results
    /// </summary>
    [ReportSectionMetadata(typeof(ComparisonApplicationReport), DefaultOrder = 300, DisplayName = "Application Metrics Summary", Description = "Summary for one application", IsHighlighted = true)]
    public class ComparisonApplicationMetrics : ComparisonResultReportSection, IComparisonApplicationSummaryReportSection
    {
    }

    /// <summary>
    /// Executive Summary of the analysis results
    /// </summary>
    [ReportSectionMetadata(typeof(ComparisonApplicationReport), DefaultOrder = 100, DisplayName = "Code Quality Summary", Description = "Summary for one application", IsHighlighted = true)]
    public class ComparisonApplicationCodeQualityStatus : ComparisonResultReportSection, IComparisonApplicationSummaryReportSection
    {
    }
}
