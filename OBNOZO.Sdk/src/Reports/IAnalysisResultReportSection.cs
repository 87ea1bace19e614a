/*
 * Marker of the sections of the reports rendered from one analysis result.
 */
namespace OBNOZO.Sdk.Reports
{
    public interface IAnalysisResultReportSection : IReportSection
    {
    }
}
