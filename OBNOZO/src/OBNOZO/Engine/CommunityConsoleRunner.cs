/*
 * Connects an analyzer container to console output before a run. InitializeRunner subscribes the
 * runner's console handlers to the container's log, status, notification, validation, error and
 * completion events. It then copies the input, output, settings and temporary paths from the
 * parsed arguments and picks the report formats.
 */
using System;
using System.Collections.Generic;
using OBNOZO.Engine.ArgumentValidation;
using OBNOZO.Engine.Ebc;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Reports;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Engine
{
    /// <summary>
    /// Console runner that connects an analyzer container to the console output.
    /// </summary>
    public class CommunityConsoleRunner : BaseConsoleRunner
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CommunityConsoleRunner" /> class.
        /// </summary>
        public CommunityConsoleRunner()
        {
        }

        /// <summary>
        /// Initializes the runner.
        /// </summary>
        /// <param name="analyzerContainer">The analyzer container.</param>
        /// <param name="arguments">The arguments.</param>
        public static void InitializeRunner(AnalyzerContainer analyzerContainer, BaseOutputConsoleArguments arguments)
        {
            // When IsHelpArgument returns false, a message is logged, exit code 2 is set and the
            // container is left without handlers or paths.
            if (!IsHelpArgument())
            {
                ConsoleLogger.LogMessage(EncodedStringLoader.DecryptString(2070531653), null);
                SetExitCode(2);
                return;
            }

            // Each call adds another subscription, so initialising the same container twice makes
            // every handler run twice per event.
            analyzerContainer.LogMessage += LogInfo;
            analyzerContainer.AnalysisCompleted += ReportAnalysis;
            analyzerContainer.ArgumentValidationFailed += ReportValidationErrors;
            analyzerContainer.NotificationAdded += ReportNotification;
            analyzerContainer.ApplicationLoaded += LogText;
            analyzerContainer.FatalErrorOccured += ReportException;
            analyzerContainer.StatusMessageAdded += ReportStatus;

            analyzerContainer.OutputFile = arguments.InternalOutputFile;
            analyzerContainer.SourceFiles = arguments.InternalInputFiles;
            analyzerContainer.SettingsFile = arguments.InternalSettingsFile;
            analyzerContainer.TempDirectory = arguments.InternalTempDirectory;

            // An output file enables only the XML report; without one the list is empty rather
            // than null.
            if (!string.IsNullOrEmpty(arguments.InternalOutputFile))
            {
                analyzerContainer.ReportGeneratorTypes = new List<ReportOutputFormat>
                    {
                         ReportOutputFormat.XmlReport,
                    };
            }
            else
            {
                analyzerContainer.ReportGeneratorTypes = new List<ReportOutputFormat>();
            }
        }
    }
}
