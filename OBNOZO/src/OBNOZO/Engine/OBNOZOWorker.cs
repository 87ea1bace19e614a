/*
 * Runs one analysis from console arguments. The constructor creates the analyzer container named
 * by its full type name, wires its events to the static BaseConsoleRunner handlers and copies the
 * arguments onto it. It then resolves the ruleset and licence keys and runs the container. Report
 * formats arrive as strings and are mapped to ReportOutputFormat values. The community container
 * is limited to help output and to at most a DOCX report.
 */
namespace OBNOZO.Engine
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Reflection;
    using System.IO;
    using OBNOZO.Engine.ArgumentValidation;
    using OBNOZO.Engine.Ebc;
    using System.Linq;
    using OBNOZO.Engine.Analysis.Configuration.Loader;
    using OBNOZO.Sdk.Reports;

    [Serializable]
    public class OBNOZOWorker : BaseConsoleRunner
    {
        private string GetRulesetSetting()
        {
            // The app setting under the loaded key is used when present; otherwise
            // ConfigurationWrapper supplies the default ruleset file.
            if (ConfigurationManager.AppSettings[EncodedStringLoader.DecryptString(2070523180)] != null)
            {
                return ConfigurationManager.AppSettings[EncodedStringLoader.DecryptString(2070523180)];
            }
            return ConfigurationWrapper.GetDefaultRulesetFile();
        }

        private List<string> LoadLicenseKeys() 
        {
            return OBNOZO.Engine.Tillstand.TillstandService.LoadLicensesFromFolder(null);
        }

        private void ConfigureContainer(AnalyzerContainer analyzerContainer, BaseOutputConsoleArguments arguments, bool communityEdition)
        {
            // Handlers are attached before Run so that log, status, notification, error and
            // completion events from the whole run reach the console runner.
            analyzerContainer.LogMessage += BaseConsoleRunner.LogInfo;
            analyzerContainer.AnalysisCompleted += BaseConsoleRunner.ReportAnalysis;
            analyzerContainer.ArgumentValidationFailed += BaseConsoleRunner.ReportValidationErrors;
            analyzerContainer.NotificationAdded += BaseConsoleRunner.ReportNotification;
            analyzerContainer.ApplicationLoaded += BaseConsoleRunner.LogText;
            analyzerContainer.FatalErrorOccured += BaseConsoleRunner.ReportException;
            analyzerContainer.StatusMessageAdded += BaseConsoleRunner.ReportStatus;
            analyzerContainer.OutputFile = arguments.InternalOutputFile;
            analyzerContainer.SourceFiles = arguments.InternalInputFiles;
            analyzerContainer.SettingsFile = arguments.InternalSettingsFile;
            analyzerContainer.TempDirectory = arguments.InternalTempDirectory;
            // Parsed from the argument strings here, but the community branch below replaces this
            // list.
            analyzerContainer.ReportGeneratorTypes = this.GetReportGeneratorTypes(arguments.InternalReportGeneratorTypesStrings);

            if (communityEdition)
            {
                // The community edition gets a DOCX report only when an output file was given, and
                // no report otherwise, whatever formats were requested.
                if (!string.IsNullOrEmpty(arguments.InternalOutputFile))
                {
                    analyzerContainer.ReportGeneratorTypes = new List<ReportOutputFormat>() { ReportOutputFormat.Docx };
                }
                else
                {
                    analyzerContainer.ReportGeneratorTypes = new List<ReportOutputFormat>();
                }
            }

            analyzerContainer.Verbosity = arguments.InternalVerbosity;
            analyzerContainer.LogFile = arguments.InternalLogFile;

            // Try find ruleset in the default way?
            if (string.IsNullOrEmpty(analyzerContainer.SettingsFile))
            {
                // Try to find ruleset in the default way
                // Get setting from config file
                string setting = this.GetRulesetSetting();

                // Append extension
                if (!setting.EndsWith(EncodedStringLoader.DecryptString(2070532563), StringComparison.InvariantCultureIgnoreCase))
                {
                    // Reached only when no settings file came from the arguments; the fixed
                    // extension is added unless the name already ends with it, compared ignoring
                    // case.
                    setting = setting + EncodedStringLoader.DecryptString(2070532563);
                }

                // A relative name is resolved under a fixed subfolder of the directory returned by
                // AssemblyHelper.GetCurrentDirectory.
                if (!Path.IsPathRooted(setting))
                {
                    // Find full path name
                    setting = Path.Combine(Path.Combine(AssemblyHelper.GetCurrentDirectory(), EncodedStringLoader.DecryptString(2070543736)), setting);
                }

                // A ruleset path that does not exist is dropped without any message, and
                // SettingsFile stays empty.
                if (File.Exists(setting))
                {
                    analyzerContainer.SettingsFile = setting;
                }
            }

            // Setup settings
            analyzerContainer.LicenseKeys = this.LoadLicenseKeys();
            analyzerContainer.SkipProjectCreation = arguments.InternalSkipProjectCreation;
            analyzerContainer.Recursive = arguments.InternalRecursive;

            // Overwrites the feature set in the container's constructor, so every container
            // started from here requires RunCommandLineTools.
            analyzerContainer.RequiredFeature = OBNOZO.Engine.Tillstand.OBNOZOFeature.RunCommandLineTools;
            analyzerContainer.Filters = arguments.InternalFilters;
        }

        /// <summary>
        /// Main entry point method.
        /// </summary>
        public OBNOZOWorker(string analyzerContainerName, BaseOutputConsoleArguments arguments)
        {
            // The whole analysis runs inside the constructor, so constructing a worker performs
            // the run.
            this.RunAnalyzer(analyzerContainerName, arguments);
        }

        private void RunAnalyzer(string analyzerContainerName, BaseOutputConsoleArguments arguments)
        {
            // Checking container
            bool communityEdition = false;
            // The name is compared with the community container's full type name; for that
            // container anything other than a help request throws.
            if (analyzerContainerName == (typeof(RulesAnalyzerCommunity).FullName))
            {
                if (!BaseConsoleRunner.IsHelpArgument())
                    throw new Exception(EncodedStringLoader.DecryptString(2070531653));

                communityEdition = true;
            }
            
            // The name must be a type in this assembly that has a parameterless constructor and
            // derives from AnalyzerContainer: an unknown name makes GetType return null and
            // CreateInstance throw, and any other type fails the cast.
            AnalyzerContainer analyzerContainer = (AnalyzerContainer)Activator.CreateInstance(Assembly.GetExecutingAssembly().GetType(analyzerContainerName));
           
            // Setup container
            this.ConfigureContainer(analyzerContainer, arguments, communityEdition);

            // Unknown report formats were reported as invalid arguments: nothing is run.
            if (BaseConsoleRunner.ExitCode == ExitCodes.ValidationError)
            {
                return;
            }

            // Run analyzer
            analyzerContainer.Run();
        }

        public List<ReportOutputFormat> GetReportGeneratorTypes(List<string> reportTypeStrings)
        {
            List<OBNOZO.Sdk.Reports.ReportOutputFormat> formats = new List<OBNOZO.Sdk.Reports.ReportOutputFormat>();
            ValidationErrorCollection errors = new ValidationErrorCollection();
            // Each string is upper-cased and compared with six fixed values; a match adds its
            // format, so a repeated string adds the format twice, and a null entry throws on
            // ToUpper.
            foreach (string reportTypeString in reportTypeStrings)
            {
                string upperCaseReportType;
                if (((upperCaseReportType = reportTypeString.ToUpper()) != null))
                {
                    if (upperCaseReportType == EncodedStringLoader.DecryptString(2070528268))
                    {
                        formats.Add(OBNOZO.Sdk.Reports.ReportOutputFormat.PowerPoint);
                        continue;
                    }
                    if (upperCaseReportType == EncodedStringLoader.DecryptString(2070523193))
                    {
                        formats.Add(OBNOZO.Sdk.Reports.ReportOutputFormat.Docx);
                        continue;
                    }
                    if (upperCaseReportType == EncodedStringLoader.DecryptString(2070523187))
                    {
                        formats.Add(OBNOZO.Sdk.Reports.ReportOutputFormat.Txt);
                        continue;
                    }
                    if (upperCaseReportType == EncodedStringLoader.DecryptString(2070523141))
                    {
                        formats.Add(OBNOZO.Sdk.Reports.ReportOutputFormat.Pdf);
                        continue;
                    }
                    if (upperCaseReportType == EncodedStringLoader.DecryptString(2070528313))
                    {
                        formats.Add(OBNOZO.Sdk.Reports.ReportOutputFormat.JSON);
                        continue;
                    }
                    if (upperCaseReportType == EncodedStringLoader.DecryptString(2070528295))
                    {
                        formats.Add(OBNOZO.Sdk.Reports.ReportOutputFormat.Xml);
                        continue;
                    }
                }
                errors.Add(string.Format(EncodedStringLoader.DecryptString(2070523160), reportTypeString));
            }

            if (errors.Any())
            {
                BaseConsoleRunner.ReportValidationErrors(errors);
            }

            return formats;
        }
    }
}
