/*
 * Rewrites an analysis request in place so it runs as a restricted analysis: free mode with
 * partial anonymization, a settings file extracted from an embedded resource into the temporary
 * directory, only the first supported input file, and a single HTML report without logo. This must
 * run before the request is executed, and the settings file is written before
 * OverwriteSettingsFile points the request at it.
 */
using log4net;
using OBNOZO.Engine;
using OBNOZO.Sdk;
using System.IO;
using System.Linq;
using System.Reflection;
using OBNOZO.Sdk.Reports;
using System.Collections.Generic;

internal sealed partial class AnalysisRequestPreparer2
{
    #region Fields

    /// <summary>
    /// The log.
    /// </summary>
    protected static readonly ILog Logger = LogManager.GetLogger(EncodedStringLoader.DecryptString(2070541130));
    #endregion
    internal static void PrepareRequest(IAnalysisRequest request)
    {
        Logger.Debug(EncodedStringLoader.DecryptString(2070526532));
        // Both flags are forced on whatever the caller had set.
        request.OverwriteIsFreeAnalysis(true, string.Empty);
        request.OverwriteDoPartialAnonymization(true);
        var tmp = request.TempDirectory;
        // A null or empty temp directory on the request falls back to the system temp path; the
        // request's own property is left as it was.
        if (string.IsNullOrEmpty(tmp))
        {
            tmp = Path.GetTempPath();
        }

        // A missing directory is created with all its parents, so the file write below does not
        // fail on a fresh path.
        if (!LongFilenameHelper.DirectoryExists(tmp))
        {
            LongFilenameHelper.CreateDirectoryRecursively(tmp);
        }

        // Write embeded configuration file.
        var filename = EncodedStringLoader.DecryptString(2070526478);
        var path = Path.Combine(tmp, filename);
        using (var resource = Assembly.GetExecutingAssembly().GetManifestResourceStream(EncodedStringLoader.DecryptString(2070526716)))
        {
            using (var file = LongFilenameHelper.OpenWrite(path))
            {
                // The target file is opened even when the resource is not found, so a missing
                // resource raises no error here.
                if (resource != null)
                {
                    resource.CopyTo(file);
                }
            }
        }

        Logger.Debug(EncodedStringLoader.DecryptString(2070526643) + path);
        request.OverwriteSettingsFile(path);

        Logger.Debug(EncodedStringLoader.DecryptString(2070526837) + string.Join(EncodedStringLoader.DecryptString(2070542246), request.InputFiles));
        // IsSupportedInput filters the inputs; the array conversion keeps the Where query from
        // being enumerated twice, and a count mismatch only logs that some inputs were dropped.
        var xmlFiles = request.InputFiles.Where(IsSupportedInput);

        var xmlFilesAsArray = xmlFiles as IInputData[] ?? xmlFiles.ToArray();
        if (xmlFilesAsArray.Count() != request.InputFiles.Count())
        {
            Logger.Debug(EncodedStringLoader.DecryptString(2070526761));
        }

        // Only the first input file is analyzed.
        request.OverwriteInputFiles(xmlFilesAsArray.Take(1).ToList());
        // Logs the inputs left after filtering; with no supported input the list is empty.
        Logger.Debug(EncodedStringLoader.DecryptString(2070526955) + string.Join(EncodedStringLoader.DecryptString(2070542246), request.InputFiles));
        // The report formats are replaced by a list holding only the HTML format without logo, so
        // any formats the caller chose are discarded.
        request.OverwriteGeneratorTypes(new List<ReportOutputFormat>() 
        { 
            ReportOutputFormat.HtmlNoLogo 
        });
    }

    /// <summary>
    /// Prepares the restricted analysis and records why it is restricted, e.g. the licence check's
    /// message.
    /// </summary>
    internal static void PrepareRequest(IAnalysisRequest request, string reason)
    {
        PrepareRequest(request);
        request.OverwriteIsFreeAnalysis(true, reason);
    }

    /// <summary>
    /// A restricted analysis takes single input files that exist, no folders.
    /// </summary>
    private static bool IsSupportedInput(IInputData input)
    {
        return input is InputFile && LongFilenameHelper.FileExists(input.FullSourcePath);
    }
}
