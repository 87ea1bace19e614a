using OBNOZO.Reports.Engine;
using OBNOZO.Sdk.Reports;

namespace OBNOZO.Reports.Rules.Sections
{
    /// <summary>
    /// Summary of the analysis results
    /// </summary>
    [ReportSectionMetadata(typeof(RulesReport), DefaultOrder = 200, DisplayName = "Dashboard", Description = "Shows graphical information about the analysis", IsHighlighted = true)]
    public class Dashboard : RulesReportSection
    {
    }
}
