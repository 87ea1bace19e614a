/*
 * Abstract base for comparison report sections, adding nothing to ReportSection.
 */
using OBNOZO.Sdk.Reports;

namespace OBNOZO.Reports.Engine
{
    public abstract class ComparisonResultReportSection : ReportSection
    {
        protected ComparisonResultReportSection()
        {
        }
    }
}
