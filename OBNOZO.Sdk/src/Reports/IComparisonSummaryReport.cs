/*
 * Marker of the reports rendered from the comparison of all applications.
 */
namespace OBNOZO.Sdk.Reports
{
    public interface IComparisonSummaryReport : IReport
    {
    }
}
