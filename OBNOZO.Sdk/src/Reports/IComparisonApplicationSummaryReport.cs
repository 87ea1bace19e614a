/*
 * Marker of the reports rendered once for each application of a comparison.
 */
namespace OBNOZO.Sdk.Reports
{
    public interface IComparisonApplicationSummaryReport : IReport
    {
    }
}
