/*
 * Receives an analysis context and publishes the visitors that should run. When the settings are
 * AnalysisSettings (quick mode), every visitor is passed on unchanged and the input files are left
 * alone. Otherwise FilterVisitors keeps the visitors whose analyzer the configuration enables,
 * whose metadata can be read and whose configurator accepts the settings. It then removes input
 * files that match the skip pattern from the request before raising the result. Progress is
 * reported only as 1 at the start and 100 at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using log4net;

using OBNOZO.Engine;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Engine;
using OBNOZO.Sdk.Model;

internal sealed class AnalyzerRunner : AnalysisNotifierBase<IAnalysisContext, IEnumerable<IVisitor>>
{
    public AnalyzerRunner()
    {
    }

    public override void Publish(IAnalysisContext message)
    {
        this.RaiseLog(this, 1, "Collecting input files...");

        Logger.Info("Collecting active visitors...");

        OBNOZOSettings settings = message.GetSettings();
        // Quick mode is chosen purely by the runtime type of the settings.
        if (settings is AnalysisSettings)
        {
            // Quick analysis mode.
            Logger.Info("Quick analysis mode.");
            this.RaiseLog(this, 100, "Collected input files...");
            this.RaiseResult(message.GetVisitors());
            return;
        }

        Logger.Info("Stating analyzers...");
        // This count is taken before filtering; logCount later logs the filtered count with the
        // same message text.
        int visitorCount = message.GetVisitors().Count();
        Logger.Info("Activated analyzers count: " + visitorCount);

        var visitors = FilterVisitors(message.GetVisitors(), settings).ToList();
        logCount(visitors);

        // The request is pruned in place before RaiseResult, so anything that handles the result
        // sees the reduced file list.
        this.CollectAndModifyPreAnalyzeInputFiles(
            message.GetRequest(),
            settings);

        this.RaiseLog(this, 100, "Collected input files...");
        this.RaiseResult(visitors);
    }

    private static void logCount(IEnumerable<IVisitor> visitors)
    {
        Logger.Info("Activated analyzers count: " + visitors.Count());
    }

    private void CollectAndModifyPreAnalyzeInputFiles(
        IAnalysisRequest analysisRequest,
        OBNOZOSettings settings)
    {
        // With no properties or no pattern, the request is not touched.
        if (settings.Properties == null)
        {
            return;
        }

        // The first property with the matching name wins, and a null Value counts as no pattern.
        var pattern = settings.Properties.FirstOrDefault(
            property => property.Key ==
                        OBNOZOSettings.SkipInputFilesRegexPattern)
            ?.Value;
        if (pattern == null)
        {
            return;
        }

        Logger.Info("Removing ignored files. Ignored files pattern: " +
                    pattern);

        var inputFiles = analysisRequest.InputFiles;

        var newInputFilesConfiguration = new List<IInputData>();
        foreach (var inputFileConfiguration in inputFiles)
        {
            // Entries that are not InputFile are kept without ever being tested against the
            // pattern.
            var inputFile = inputFileConfiguration as InputFile;
            if (inputFile == null)
            {
                newInputFilesConfiguration.Add(
                    inputFileConfiguration);
                continue;
            }

            // The match is made on the full source path, while the log shows the shortened path.
            bool isIgnoredFile = SettingsHelper.IsIgnoredFileName(
                inputFile.FullSourcePath,
                pattern);

            if (!isIgnoredFile)
            {
                newInputFilesConfiguration.Add(inputFile);
            }
            else
            {
                Logger.Info("Ignored file: " +
                            DirectoryHelper.GetShortPath(inputFile.FullSourcePath));
            }
        }

        // The list is replaced even when nothing was removed, and surviving entries keep their
        // original order.
        analysisRequest.OverwriteInputFiles(
            newInputFilesConfiguration);
    }

    public static IEnumerable<IVisitor> FilterVisitors(
        IEnumerable<IVisitor> visitors,
        OBNOZOSettings settings)
    {
        // AsParallel runs these predicates and GetVisitorMetadata on several threads, and without
        // AsOrdered the result order is not guaranteed. Metadata is fetched twice, once in the
        // check and once for the configurator.
        var vis = visitors.AsParallel()
            .Where(visitor => IsEnabled(visitor, settings))
            .Where(IsVisitorMetadataAvailable)//We need to load meta data.
            .Select(visitor => new VisitorConfigurator
            {
                Visitor = visitor,
                Metadata = visitor.GetVisitorMetadata()
            })
            .Where(item => item.Configure(settings))
            .Select(item => item.Visitor);

        // ToList forces the query to run here; exceptions thrown inside it surface here, wrapped
        // in an AggregateException.
        return vis.ToList();
    }

    private static bool IsEnabled(
        IVisitor visitor,
        OBNOZOSettings settings)
    {
        // Whitelist mode: true only when Analyzers lists the analyzer by exact Name and it is not
        // Disabled, so a null Analyzers rejects everything. Otherwise it is blacklist mode: an
        // unlisted analyzer, or a null Analyzers, runs, and only a listed Disabled analyzer is
        // rejected.
        if (settings.AllowOnlyEnabledAnalyzers)
        {
            // Run only visitors, that have config file and are enabled
            if (settings.Analyzers != null)
            {
                var analyzer = visitor.GetAnalyzer();
                OBNOZOSettingsAnalyzer analyzerConfiguration =
                    settings.Analyzers.FirstOrDefault(
                        configurationAnalyzer =>
                            configurationAnalyzer.Name == analyzer.AnalyzerName);
                if (analyzerConfiguration != null &&
                    !analyzerConfiguration.Disabled)
                {
                    return true;
                }
            }
        }
        else
        {
            // Run all visitors exept that have config file and are disabled
            var analyzer = visitor.GetAnalyzer();

            OBNOZOSettingsAnalyzer analyzerConfiguration =
                settings.Analyzers?.FirstOrDefault(
                    configurationAnalyzer =>
                        configurationAnalyzer.Name == analyzer.AnalyzerName);

            if (analyzerConfiguration != null)
            {
                if (!analyzerConfiguration.Disabled)
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// A null result and a thrown exception both reject the visitor; either way an error is logged
    /// and the exception does not propagate.
    /// </summary>
    private static bool IsVisitorMetadataAvailable(IVisitor visitor)
    {
        try
        {
            if (visitor.GetVisitorMetadata() != null)
            {
                return true;
            }

            Logger.ErrorFormat(
                "Visitor '{0}' is disabled because there is " +
                "not metadata available",
                visitor.GetType().FullName);
        }
        catch (Exception ex)
        {
            Logger.ErrorFormat(
                "Visitor '{0}' is disabled because there is " +
                "not metadata available. Error: {1}",
                visitor.GetType().FullName,
                ex.Message);
        }

        return false;
    }
}
