/*
 * Transmission step of the full analysis: saves the detailed result as a project file
 * (<output file name>.obnozo beside the output file), unless the request skips project creation,
 * records its path on the report and hands the report on.
 */
using System;
using System.IO;
using OBNOZO.Engine;

internal sealed class DetailedReportHandler : AnalysisNotifierBase<IAnalysisReport, IAnalysisReport>
{
    internal const string ProjectFileExtension = ".obnozo";

    public DetailedReportHandler()
    {
    }

    public override void Publish(IAnalysisReport analysisReport)
    {
        var request = analysisReport.Request;
        if (!request.SkipProjectCreation)
        {
            string projectFile = Path.Combine(ReportPaths.GetOutputDirectory(request.OutputFile), ReportPaths.GetOutputFileName(request.OutputFile) + ProjectFileExtension);
            try
            {
                RaiseLog(this, 1, projectFile);
                analysisReport.Save(projectFile, request.CopyApplicationToOutputFolder);
                analysisReport.GeneratedProjectFile = projectFile;
                RaiseStatusText(projectFile);
            }
            catch (Exception ex)
            {
                RaiseFailure(new ExceptionWrapper(ex));
            }
        }
        RaiseLog(this, 100, EncodedStringLoader.DecryptString(2070525406));
        RaiseResult(analysisReport);
    }
}
