/*
 * Logs that a report is ready and hands the same report object, unchanged, to the subscribers of
 * the notifier's result.
 */
using OBNOZO.Engine;

/// <summary>
/// Passes the generated analysis report on.
/// </summary>
internal sealed class AnalysisReportHandler : AnalysisNotifierBase<IAnalysisReport, IAnalysisReport>
{
    public AnalysisReportHandler()
    {
    }

    public override void Publish(IAnalysisReport analysisReport)
    {
        Logger.InfoFormat(EncodedStringLoader.DecryptString(2070525406));

        RaiseResult(analysisReport);
    }
}
