/*
 * Runs a whole comparison: checks for a licence, loads results from the source folders, compares
 * applications and writes reports to the output file. Loading progress is mapped onto 5–30% and
 * comparing progress onto 30–70%. Every message goes out through LogMessage, filtered by
 * Verbosity. A temp folder is created when none is given and removed afterwards.
 */
using System.Diagnostics;
using System.IO;
using OBNOZO.Engine.Compare;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using OBNOZO.Engine.Tillstand;
using System;
using OBNOZO.Sdk.Utilities;
using System.Resources;
using OBNOZO.Sdk.Runtime;

namespace OBNOZO.Engine.Compare
{
    public class CompareRunner
    {
        private bool _deleteTempDirOnCompletion;
        public event Action<Exception> FatalErrorOccured;
        public event Action<string> LogMessage;

        public CompareRunner()
        {
            SourceFiles = Enumerable.Empty<string>();
            SettingsFile = string.Empty;
            OutputFile = string.Empty;
            TempDirectory = string.Empty;
            Verbosity = VerbosityLevel.normal;
            // log4net is set up from log4net.config.xml next to the executing assembly, not from
            // the current working directory.
            log4net.Config.XmlConfigurator.Configure(new FileInfo(Path.Combine(GetExecutableDirectory(), "log4net.config.xml")));
        }

        /// <summary>
        /// Returns -1 without loading anything when no professional, enterprise or trial licence is
        /// found, and 0 once the reports are written.
        /// </summary>
        public int Run()
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            if(string.IsNullOrEmpty(TempDirectory))
            {
                // Only a folder created here is deleted at the end; a TempDirectory supplied by
                // the caller is left in place.
                TempDirectory = Path.Combine(Path.GetTempPath(), "obnozo_temp" + Guid.NewGuid().ToString().Substring(0, 6));
                LongFilenameHelper.CreateDirectory(TempDirectory);
                _deleteTempDirOnCompletion = true;
            }
            RaiseStatusMessage(string.Format("{0}", OBNOZOInfoProvider.AssemblyString), false);
            RaiseStatusMessage("Business Application Compare", true);
            RaiseStatusMessage(string.Format("Copyright {0}", OBNOZOInfoProvider.Authors), true);
            RaiseStatusMessage(string.Format("Version {0}", OBNOZOInfoProvider.Version), true);
            RaiseStatusMessage(string.Empty, false);
            RaiseStatusMessage("License info:", false);
            if (!(TillstandService.HasProfessional() || TillstandService.HasEnterprise() || TillstandService.HasTrial()))
            {
                RaiseStatusMessage("No valid license is registered on this computer or can be found for this logged in user.", false);
                return -1;
            }
            else
            {
                RaiseStatusMessage("You have a valid license registered for this user or computer.", false);

                var loader = new AnalysisResultFileLoader(TempDirectory);
                loader.OnStatusMessage += RaiseLoadingStatusMessage;
                // SourceFiles are the folders to search, and each one becomes a key in the loaded
                // results.
                var results = loader.LoadResults(SourceFiles.ToList());

                RaiseStatusMessage(string.Empty, false);
                
                RaiseStatusMessage("Comparing applications ...", false);

                var compareResults = new AllApplicationComparer();
                compareResults.OnStatusMessage += RaiseStatusMessage;
                var result = compareResults.CompareResults(results);
        
                RaiseStatusMessage(string.Empty, false);
                RaiseStatusMessage("Generating reports ...", false);

                var generator = new ComparisonReportGenerator();
                generator.OnStatusMessage += RaiseStatusMessage;
                generator.GenerateReports(result, OutputFile);

                RaiseStatusMessage(string.Empty, false);
                RaiseStatusMessage("Finished", false);
                // Deletion failures are ignored, so a locked temp file can't change the exit code.
                try {
                    if (_deleteTempDirOnCompletion)
                        LongFilenameHelper.DeleteDirectory(TempDirectory, true);
                } catch {
                    
                }
                return 0;
            }
        }

        private void RaiseStatusMessage(string message)
        {
            RaiseStatusMessage(message, false);
        }
        /// <summary>
        /// Maps comparer progress onto 30–70%: 0.5 gives 30 + floor(20) = 50%.
        /// </summary>
        private void RaiseStatusMessage(string message, double percentage)
        {
            int c = 30 + (int)Math.Floor(40 * percentage);
            RaiseStatusMessage(message + " " + c + "%", false);
        }

        /// <summary>
        /// Maps loader progress onto 5–30%: 0.5 gives 5 + floor(12.5) = 17%.
        /// </summary>
        private void RaiseLoadingStatusMessage(string message, double percentage)
        {
            int c = 5 + (int)Math.Floor(25 * percentage);
            RaiseStatusMessage(message + " " + c + "%", false);
        }

        /// <summary>
        /// true sends the message whatever the verbosity, as for the banner lines; false drops it
        /// at the quiet and minimal levels.
        /// </summary>
        private void RaiseStatusMessage(string message, bool logRegardsToVerbosity)
        {
            if (logRegardsToVerbosity)
            {
                LogMessage.Raise(message);
                return;
            }
            else
            {
                if (Verbosity != VerbosityLevel.quiet && Verbosity != VerbosityLevel.minimal)
                {
                    LogMessage.Raise(message);
                    return;
                }
            }

        }

        protected virtual void OnFatalErrorOccured(Exception obj)
        {
            Action<Exception> handler = this.FatalErrorOccured;
            // With no subscriber the null-conditional call does nothing.
            handler?.Invoke(obj);
        }

        public string TempDirectory
        {
            get;
            set;
        }

        public string OutputFile
        {
            get;
            set;
        }

        internal string GetExecutableDirectory()
        {
            // CodeBase is a file URI with escaped characters, so its path is unescaped before the
            // directory is taken.
            UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
            return Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path));
        }

        public VerbosityLevel Verbosity
        {
            get;
            set;
        }

        public string SettingsFile
        {
            get;
            set;
        }

        public IEnumerable<string> SourceFiles
        {
            get;
            set;
        }

        private string _logFile = string.Empty;
        public string LogFile
        {
            get
            {
                return _logFile;
            }
            set
            {
                _logFile = value;
                // Setting the log file also redirects logging output to it at once.
                LogConfiguration.RedirectLogFile(_logFile);
            }
        }
    }
}
