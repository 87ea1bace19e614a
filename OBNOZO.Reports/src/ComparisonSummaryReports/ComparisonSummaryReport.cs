/*
 * Declares the overall summary report across applications and its two sections. The classes hold
 * no code, so the report attribute and the section attributes, with their orders and flags, are
 * all they contribute.
 */
using OBNOZO.Reports.Engine;
using OBNOZO.Sdk.Reports;

namespace OBNOZO.Reports.ComparisonSummaryReports
{
    /// <summary>
    /// Shares AnalysisType.SummaryReport and ReportOrder 100 with the single-result summary report;
    /// it differs in its filename prefix, its comparison base class and the interface it
    /// implements.
    /// </summary>
    [ReportMetadata(AnalysisType.SummaryReport, ShortName = "Overall Summary", DisplayName = "OBNOZO Overall Summary Report", Description = "The report provides a overall summary across all applications.", ReportOrder = 100, ReportFilenamePrefix = "OverallSummary", SupportedOutputFormats = ReportOutputFormat.HTML)]
    public class ComparisonSummaryReport : ComparisonResultReport, IComparisonSummaryReport
    {
    }

    /// <summary>
    /// Executive Summary of the analysis results
    /// </summary>
    [ReportSectionMetadata(typeof(ComparisonSummaryReport), DefaultOrder = 400, DisplayName = "Application Details", Description = "Detailed information for all applications", IsHighlighted = false)]
    public class ComparisonSummaryGrid : ComparisonResultReportSection, IComparisonSummaryReportSection
    {
    }

    /// <summary>
    /// Executive Summary of the analysis results
    /// </summary>
    [ReportSectionMetadata(typeof(ComparisonSummaryReport), DefaultOrder = 200, DisplayName = "Summary", Description = "Summary across all applications", IsHighlighted = true)]
    public class ComparisonSummaryIntroduction : ComparisonResultReportSection, IComparisonSummaryReportSection
    {
    }
}
