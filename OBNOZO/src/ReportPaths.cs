/*
 * Computation step: renders the reports of the analysis type for a finished analysis into the
 * folder of the request's output file, named after that file, in the request's formats. The
 * report plug-ins are loaded from beside the engine; ReportGenerationStep uses given ones instead.
 * The static helpers split an output path into its folder and its file name without extension.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OBNOZO.Engine;
using OBNOZO.Engine.ReportEngine;
using OBNOZO.Sdk.Reports;

internal class ReportPaths : AnalysisNotifierBase<IAnalysisReport, IAnalysisReport>
{
    private readonly AnalysisType analysisType;

    internal ReportPaths(AnalysisType analysisType)
    {
        this.analysisType = analysisType;
    }

    /// <summary>
    /// Folder of the output file, e.g. "/out" for "/out/result.xml" (and for an existing folder "/out").
    /// </summary>
    internal static string GetOutputDirectory(string outputFile)
    {
        return GetPathFromFile(outputFile);
    }

    /// <summary>
    /// File name of the output file without its extension, e.g. "result" for "/out/result.xml" (and
    /// "out" for an existing folder "/out").
    /// </summary>
    internal static string GetOutputFileName(string outputFile)
    {
        return Path.GetFileNameWithoutExtension(Path.GetFullPath(outputFile).TrimEnd(Path.DirectorySeparatorChar));
    }

    /// <summary>
    /// Folder of a file, or the path itself when it names an existing folder (OBNOZORunner passes
    /// the folder it reads the results from).
    /// </summary>
    internal static string GetPathFromFile(string file)
    {
        return Directory.Exists(file) ? Path.GetFullPath(file) : Path.GetDirectoryName(Path.GetFullPath(file));
    }

    protected virtual List<ReportToGenerate> LoadReports()
    {
        return new ReportLoader().LoadReportsAndSections<IAnalysisResultReport, IAnalysisResultReportSection>(null, this.analysisType);
    }

    public override void Publish(IAnalysisReport report)
    {
        RaiseLog(this, 1, EncodedStringLoader.DecryptString(2070525406));
        var request = report.Request;
        var generator = new ReportGenerator(request.Licenses, null, request.SettingsFile, request.GeneratorTypes, this.analysisType);
        generator.ReportFailed += new Action<string>(RaiseStatusText);
        generator.ReportGenerated += new Action<string, int, int>((file, done, total) => RaiseLog(this, total == 0 ? 100 : 100 * done / total, file));
        generator.InfoMessage += new Action<string>(RaiseStatusText);
        generator.DebugMessage += new Action<string>(message => Logger.Debug(message));
        try
        {
            var reports = LoadReports();
            // Each report renders the requested formats that it supports, into files named after
            // the output file (<name>-<report prefix>.<format>).
            reports.ForEach(toGenerate =>
            {
                toGenerate.Report.OutputFormats = request.GeneratorTypes;
                toGenerate.OutputFileNamePrefix = GetOutputFileName(request.OutputFile);
            });
            report.GeneratedReports.AddRange(generator.GenerateReportsFromIAnalysisReport(report, GetOutputDirectory(request.OutputFile), GetOutputFileName(request.OutputFile), reports));
        }
        catch (Exception ex)
        {
            Logger.Error(ex);
            RaiseFailure(new ExceptionWrapper(ex));
        }
        RaiseLog(this, 100, EncodedStringLoader.DecryptString(2070525406));
        RaiseResult(report);
    }
}
