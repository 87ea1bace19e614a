/*
 * Marker of the reports rendered from one analysis result (summary, rules, metrics, dependencies, inventory).
 */
namespace OBNOZO.Sdk.Reports
{
    public interface IAnalysisResultReport : IReport
    {
    }
}
