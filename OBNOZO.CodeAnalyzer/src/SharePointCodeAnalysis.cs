using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Common;
using System.ComponentModel;
using System.Threading;

namespace OBNOZO.CodeAnalyzer
{
    public enum UserStateType
    {
        Progress,
        Debug,
        Verbose,
        Warning,
        Error
    }
    public class UserStateRecord
    {
        private string _message;
        private string _header;
        private UserStateType _type;

        public UserStateRecord(string message, UserStateType stateType, string header = "")
        {
            this.Message = message;            
            this.RecordType = stateType;
            this.Header = header;
        }

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
        public string Header
        {
            get { return _header; }
            set { _header = value; }
        }

        public UserStateType RecordType
        {
            get { return _type; }
            set { _type = value; }
        }
    }
    public class SharePointCodeAnalysis
    {
        private string[] _inputFiles;
        private string _settingsFile;
        private string[] _reports;
        private string _logFile;
        private string _outputFile;
        private string _verbosity = "normal";
        private string _tempDirectory;
        private bool _skipProjectCreation;
        private int _timeOut = int.MaxValue;
        private bool _recurse;
        private string[] _customRulesAssemblies;
        private string _filters = string.Empty;
        private string[] _licenseFiles;


        // to support event driven communication with the tool
        readonly BackgroundWorker _runTool;
        readonly AutoResetEvent _resetEvent;

        // to indicate whether the process has been fatally terminated, and the reason.
        private bool _errorOccured;
        private string _lastErrorMessage = string.Empty;

        // the runner that we use to launch FxCop
        private OBNOZORunner _runner;
        private string _commandLineInvocation = string.Empty;

        #region Async Code Events

        /// <summary>
        /// Status Messages from the Code Analysis process
        /// </summary>
        public event Action<string> StatusMessage;
        /// <summary>
        /// Progress indication as the analysis proceeds to load libraries, apply rules and make assessments.
        /// </summary>
        public event Action<string, int> ProgressMessage;
        /// <summary>
        /// FxCop still seems to throw spurious acces violations after reporting an exception.
        /// we provide an event to allow the calling form to know when te process has failed
        /// so that we can cancel the whole analysis run and display a user level explanatory message.
        /// </summary>
        public event Action<string> FatalErrorOccured;

        public event Action<OBNOZONotificationAddedMessage> NotificationAdded;

        public event Action<OBNOZOPackageStatusMessage> PackageStatusChanged;

        /// <summary>
        /// Indicates Analysis code has completed without event issues
        /// </summary>
        public event Action<OBNOZOCodeAnalysisResult> AnalysisFinished;

        #endregion

        #region constructor

        public SharePointCodeAnalysis()
        {
            // Create a synchronization context
            // This allows us to run background tasks and report progress using the
            // .net BackgroundWorker and have the events marshaled back to the
            // originating thread for us. BackgroundWorker will only do this if it
            // can find a synchronization context, so we'll need one for it to pick up.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Windows.Forms.WindowsFormsSynchronizationContext());

            _runTool = new BackgroundWorker();
            _runTool.WorkerReportsProgress = true;
            _runTool.DoWork += RunTool_DoWork;
            _runTool.ProgressChanged += RunTool_ProgressChanged;
            _runTool.RunWorkerCompleted += RunTool_RunWorkerCompleted;
            // Auto-reset, so each Set releases exactly one wait. Run consumes it once per
            // analysis.
            _resetEvent = new AutoResetEvent(false);            
        }        
        #endregion
        public bool Cancelled { get; set; }
        #region input parameters to map to FxCop
        public string[] InputFiles
        {
            set { _inputFiles = value; }
            get { return _inputFiles; }
        }
        public string[] LicenseFiles
        {
            set { _licenseFiles = value; }
            get { return _licenseFiles; }
        }
        public string SettingsFile
        {
            set { _settingsFile = value; }
            get { return _settingsFile; }
        }
        public string[] Reports
        {
            set { _reports = value; }
            get { return _reports; }
        }
        public string LogFile
        {
            set { _logFile = value; }
            get { return _logFile; }
        }
        public string OutputFile
        {
            set { _outputFile = value; }
            get { return _outputFile; }
        }
        public string Verbosity
        {
            set { _verbosity = value; }
            get { return _verbosity; }
        }
        public string TempDirectory
        {
            set { _tempDirectory = value; }
            get { return _tempDirectory; }
        }
        public bool SkipProjectCreation
        {
            set { _skipProjectCreation = value; }
            get { return _skipProjectCreation; }
        }
        public bool Recurse
        {
            set { _recurse = value; }
            get { return _recurse; }
        }
        public string[] CustomRulesAssemblies
        {
            set { _customRulesAssemblies = value; }
            get { return _customRulesAssemblies; }
        }
        public int TimeOut
        {
            set { _timeOut = value; }
            get { return _timeOut; }
        }
        public string Filters
        {
            set { _filters = value; }
            get { return _filters; }
        }
        #endregion
        #region public methods
        public void Run()
        {
            DebugMessage("Starting Runtool");

            // RunWorkerAsync throws if the worker is already busy, so Run must not be called again
            // before the previous run completes.
            _runTool.RunWorkerAsync();
            do
            {
                // This is a dirty hack because FxCop causes our
                // event handlers to execute on the main thread.
                System.Windows.Forms.Application.DoEvents();
            }
            while (!_resetEvent.WaitOne(250));

            DebugMessage("Runtool completed");
        }
        #endregion
        #region private event handling helper methods

        /// <summary>
        /// Backgroundworker progress handler - bounces progress messages back to
        /// the main ui thread via the regisitered event delegates on ReportProgress(..)
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void RunTool_ProgressChanged(object o, ProgressChangedEventArgs e)
        {
            // Once Cancelled is set, every queued progress report is discarded, including
            // notifications and package status, even though the worker keeps running.
            if (this.Cancelled) 
            {
                return;
            }

            var record = e.UserState as UserStateRecord;
            if (record != null)
            {
                switch (record.RecordType)
                {                   
                    // Error records are dropped here and never reach any subscriber; fatal errors
                    // reach the caller only through FatalErrorOccured, raised directly by
                    // RecordErrorOccured.
                    case UserStateType.Error:                        
                        break;
                    case UserStateType.Debug:
                    case UserStateType.Verbose:
                    case UserStateType.Warning:                        
                        if (StatusMessage != null)
                        {
                            StatusMessage(record.Message);
                        }
                        // Debug, Verbose and Warning records all reach StatusMessage; only
                        // Progress records carry a percentage, and it goes to ProgressMessage.
                        break;
                    case UserStateType.Progress:
                        if (ProgressMessage != null)
                        {
                            ProgressMessage(record.Message, e.ProgressPercentage);
                        }
                        break;
                    default:
                        // A record whose type falls outside the enum returns before the
                        // notification and package-status checks below, so nothing further is
                        // raised for it.
                        return;
                }
            }
           
            // UserState holds one of three types: a UserStateRecord, a notification, or a package
            // status. Each cast below matches at most one of them, so exactly one branch fires per
            // report.
            var notificationMessage = e.UserState as OBNOZONotificationAddedMessage;
            if (notificationMessage != null && NotificationAdded != null)
            {
                NotificationAdded(notificationMessage);
            }
            var packageStatusMessage = e.UserState as OBNOZOPackageStatusMessage;
            if (packageStatusMessage != null && PackageStatusChanged != null)
            {
                PackageStatusChanged(packageStatusMessage);
            }
        }

        /// <summary>
        /// Worker thread completion handler.
        /// Bounces event back to the main thread
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void RunTool_RunWorkerCompleted(object o, RunWorkerCompletedEventArgs e)
        {
            // A cancelled run or a run with no result raises no AnalysisFinished. The reset event
            // is still set, so Run always returns.
            if (!this.Cancelled && e.Result != null)
            {
                SendFinishResult(e.Result);
            }
            // This releases the wait loop in Run; if it were skipped, Run would spin forever.
            _resetEvent.Set();
        }

        private void SendFinishResult(object o)
        {
            // inform with the analysis results
            if (AnalysisFinished != null && o is OBNOZOCodeAnalysisResult)
            {
                AnalysisFinished(o as OBNOZOCodeAnalysisResult);
            }
        }

        /// <summary>
        /// Backgroundworker main body.
        /// Exceptions here bounced back via result structure
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void RunTool_DoWork(object o, DoWorkEventArgs e)
        {
            // The summary is assigned only when the runner returns a result; on a null result
            // e.Result stays null and no AnalysisFinished is raised.
            OBNOZOCommonSummary summary;
            string tempDir = null;
            _errorOccured = false;
            _lastErrorMessage = string.Empty;

            try
            {
                // DateTime.Now is used for elapsed time, so a clock or daylight-saving change
                // during the run skews the reported duration.
                DateTime start = DateTime.Now;

                // Initialize runner.
                Progress("Initializing", "Initializing", 0);

                tempDir = CreateTempFolder();
                // The input directory is passed to the runner as the project location but is never
                // created here; it exists only if an embedded resource produced it.
                string fullInputDir = Path.Combine(tempDir,"content");

                DebugMessage("Created temporary directory: " + tempDir);

                Progress("Initializing", "Initializing", 2);

                // Copy license files, any provided custom rule files
                // and the supporting files into the temp directory
                CreateLicenseFiles(tempDir);
                CreateRulezFolder(tempDir);
                // This runs after CreateLicenseFiles and writes to the LicenseFile name with
                // overwrite false. If a licence of that name was already copied, the copy fails, a
                // warning is issued, and the user-supplied licence is kept.
                CreateLicenseOffer(tempDir);
                CreateDictionaryFile(tempDir);

                _runner = new OBNOZORunner();
                _runner.StatusMessage += _runner_StatusMessage;
                _runner.FatalErrorOccured += _runner_FatalErrorOccured;
                _runner.Progress += _runner_Progress;
                _runner.NotificationAdded += _runner_NotificationAdded;
                _runner.PackageStatusChanged += _runner_PackageStatusChanged;  
                // invoke with parameters via runner.

                // Unpack input files parameter into a single string
                string inputFiles = null;
                if (_inputFiles != null)
                {
                    inputFiles = string.Join(";", _inputFiles);
                }

                // Unpack reports files parameter into a single string
                string reportFiles = null;
                if (_reports != null)
                {
                    reportFiles = string.Join(";", _reports);
                }

                // set the filters
                string filterExpression = "and(not(CheckId='CA1820'),and(not(CheckId='CA1430'),and(not(CheckId='PL1002'),not(CheckId='MAINT*'))))";
                if (!string.IsNullOrEmpty(_filters))
                    filterExpression = _filters;

				// Unpack license file parameter into a single string
                string licenseFiles = null;
                if (LicenseFiles != null)
                {
                    licenseFiles = string.Join(";", LicenseFiles);
                }
                  
                // Ensure settingsfile string not empty
                if (!string.IsNullOrEmpty(_settingsFile))
                {
                    // Trimming first means a settings value of only whitespace becomes empty and
                    // is then passed on as null.
                    _settingsFile = _settingsFile.Trim();
                }
                if (string.IsNullOrEmpty(_settingsFile))
                {
                    _settingsFile = null;
                }

                CreateOutputFileFolder(_outputFile);

                StatusTrace("FxCop Environment:\r\n");
                StatusTrace(string.Format(" - Project File: {0}", fullInputDir));
                StatusTrace(string.Format(" - Assemblies: {0}", inputFiles ?? "<no input>"));
                StatusTrace(string.Format(" - Settings File: {0}", _settingsFile ?? "<no settings>"));
                StatusTrace(string.Format(" - Reports: {0}", reportFiles ?? "<no reports>"));
                StatusTrace(string.Format(" - Licenses: {0}", licenseFiles ?? "<no licenses>"));
                StatusTrace(string.Format(" - Custom Rule Folder: {0}", _tempDirectory ?? "<no component directory>"));
                StatusTrace(string.Format(" - Output File: {0}", _outputFile ?? "<console>"));
                StatusTrace(string.Format(" - Verbosity: {0}", _verbosity ?? "<no verbosity information>"));
                StatusTrace(string.Format(" - Output Log File: {0}", _logFile ?? "<no log generated>"));
                StatusTrace(string.Format(" - Skip Project File Creation: {0}", _skipProjectCreation.ToString()));
                StatusTrace(string.Format(" - Recurse: {0}", _recurse.ToString()));
                StatusTrace(string.Format(" - Timeout: {0}", this.TimeOut.ToString()));
                StatusTrace(string.Format(" - Filters: {0}", this.Filters));

                Progress("Analysis Launched", "Analysis Launched", 4);

                // reset the standard console trace
                _commandLineInvocation = string.Empty;
                OBNOZOCommonAnalysisResult result = null;
                // The program found through Registration runs with the staging folder as its temp
                // directory; -f takes the caller's file-name filters.
                result = _runner.Run(Registration.GetPathToExe(OBNOZOCommonTool.OBNOZO), OBNOZOCommonTool.OBNOZO, inputFiles, _settingsFile, reportFiles, tempDir, _outputFile, _verbosity, _logFile, _skipProjectCreation, this.TimeOut, _recurse, _filters);

                if (result != null)
                {
                    TimeSpan runTime = DateTime.Now.Subtract(start);
                    StatusTrace("Code Analysis Completed.");
                    StatusTrace(string.Format(" - Time Taken: {0}", runTime.ToString()));

                    // Extract summary information about the FxCop run.
                    summary = _runner.GetSummaryFromOutput();
                    StatusTrace("FxCop Summary:");
                    StatusTrace(string.Format(" - Critical Errors: {0}", summary.CriticalErrors));
                    StatusTrace(string.Format(" - Errors: {0}", summary.Errors));
                    StatusTrace(string.Format(" - Critical Warnings: {0}", summary.CriticalWarnings));
                    StatusTrace(string.Format(" - Warnings: {0}", summary.Warnings));

                    // Project was valid - analysis succeeded

                    // now translate the package classes into the form expected by the user interface
                    var codeAnalysisResult = new OBNOZOCodeAnalysisResult();
                    // The fatal-error flag is carried into the result, so a run can report
                    // findings and a fatal error together.
                    codeAnalysisResult.FatalErrorOccured = _errorOccured;

                    codeAnalysisResult.CriticalErrors = summary.CriticalErrors;
                    codeAnalysisResult.Errors = summary.Errors;
                    codeAnalysisResult.CriticalWarnings = summary.CriticalWarnings;
                    codeAnalysisResult.Warnings = summary.Warnings;

                    codeAnalysisResult.Metrics = summary.Metrics;
                    codeAnalysisResult.Dependencies = summary.Dependencies;
                    codeAnalysisResult.Inventories = summary.Inventories;

                    codeAnalysisResult.Reports = new List<OBNOZOCodeAnalysisReport>();
                    codeAnalysisResult.Messages = new List<OBNOZOCodeAnalysisMessage>();

                    if (result.Reports != null)
                    {
                        StatusTrace(string.Format("{0} report(s) generated.", result.Reports.Count()));
                        foreach (var report in result.Reports)
                        {
                            var codeAnalysisReport = new OBNOZOCodeAnalysisReport();
                            codeAnalysisReport.Filename = report.ReportFilename;
                            codeAnalysisResult.Reports.Add(codeAnalysisReport);
                        }
                    }

                    if (result.Violations != null)
                    {
                        StatusTrace(string.Format("{0} violation(s) have been found.", result.Violations.Count()));

                        foreach (var violation in result.Violations)
                        {
                            var message = new OBNOZOCodeAnalysisMessage();
                            message.CheckId = violation.CheckId;
                            message.Severity = violation.Severity;
                            message.LineNumber = violation.LineNumber;
                            message.WSPRelativeLocation = violation.WSPRelativeLocation;
                            message.Category = violation.Category;
                            message.Message = violation.Message;
                            message.ProjectUniqueName = violation.ProjectUniqueName;
                            codeAnalysisResult.Messages.Add(message);
                        }
                    }
                    else
                    {
                        StatusTrace("No violations were found.");
                    }

                    // Signal GUI that analysis is completed and that results are available
                    e.Result = codeAnalysisResult;
                }
            }
            catch (Exception ex)
            {
                RecordErrorOccured(ex.ToString());
            }
            finally
            {
                // make sure we clean up after ourselves.
                // if compilation fails, this might be a bit stuffed, and there might be an exception thrown 
                // when files are openneed for trace logging / violations when trying to delete, but 
                // there is no way to detect this except by trapping any exception.
                TryCleanUpTempDirectory(tempDir);
            }

            // This reports the last fatal message from the runner after cleanup, even when a
            // result was produced.
            if (_errorOccured)
            {
                ErrorTrace(_lastErrorMessage);
            }
        }        

        // check to make sure that there is an appropriate
        // output folder to recieve generated reports.
        private void CreateOutputFileFolder(string f)
        {
            // A null or empty output path means console output, so no folder is needed.
            if (string.IsNullOrEmpty(f)) { return; }
            try
            {
                string filename = LongFilenameHelper.GetLastPathEntry(f);
                string directory = LongFilenameHelper.GetParentDirectory(f);

                if (!LongFilenameHelper.DirectoryExists(directory))
                {
                    LongFilenameHelper.CreateDirectoryRecursively(directory);
                    StatusTrace("Created output file folder: " + directory);
                }
            }
            catch (Exception ex)
            {
                // Failing to create the folder is only traced; the run continues and the runner
                // may then fail to write the output file.
                StatusTrace("Unable to create report output folder: " + ex.Message);
            }
        }

        /// <summary>
        /// Clean up temp folder, no-throw exception and warn user to clean up manually.
        /// </summary>
        /// <param name="tempFilesDirectory"></param>
        private void TryCleanUpTempDirectory(string tempFilesDirectory)
        {
            if (!string.IsNullOrEmpty(tempFilesDirectory))
            {
                try
                {
                    if (LongFilenameHelper.DirectoryExists(tempFilesDirectory))
                    {
                        StatusTrace(string.Format("Cleaning temp directory: {0}", tempFilesDirectory));
                        LongFilenameHelper.DeleteDirectory(tempFilesDirectory, true);
                    }
                }
                catch (Exception ex)
                {
                    StatusTrace("Unable to clean up temp folder: " + tempFilesDirectory + " - " + ex.Message);
                }
            }
        }        

        /// <summary>
        /// Remote status tracing implementation, actually performed via the backgroundworker thread.
        /// </summary>
        /// <param name="p"></param>
        private void ErrorTrace(string p)
        {
            // ReportProgress throws once the worker is no longer running, so every trace helper
            // checks IsBusy and drops messages sent outside a run, including those from Run itself
            // before RunWorkerAsync starts.
            if (_runTool.IsBusy) { _runTool.ReportProgress(0, new UserStateRecord(p, UserStateType.Error)); }
        }
        private void WarningTrace(string p)
        {
            if (_runTool.IsBusy) { _runTool.ReportProgress(0, new UserStateRecord(p, UserStateType.Warning)); }
        }
        private void DebugMessage(string p)
        {
            // Debug records always carry 2 percent. The progress handler ignores percentages for
            // non-progress types, so the value has no effect.
            if (_runTool.IsBusy) { _runTool.ReportProgress(2, new UserStateRecord(p, UserStateType.Debug)); }
        }
        private void Progress(string header, string p, int percent)
        {
            if (_runTool.IsBusy) { _runTool.ReportProgress(percent, new UserStateRecord(p, UserStateType.Progress, header)); }
        }
        private void StatusTrace(string p)
        {
            if (_runTool.IsBusy) { _runTool.ReportProgress(0, new UserStateRecord(p, UserStateType.Verbose)); }
        }
        #endregion
        #region Internal Methods

        /// <summary>
        /// Obtain current directory of the tool so that we can build the 
        /// input parameters.
        /// </summary>
        /// <returns></returns>
        private string GetExencutingFolder()
        {
            UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
            // CodeBase is a file URI; its path part is unescaped so spaces and other encoded
            // characters become a usable file-system path. For example, "My%20Tools" becomes "My
            // Tools".
            return Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path));
        }

        /// <summary>
        /// if the user has specified that there are custom rule assemblies
        /// associated with this analysis, copy them into the same folder where
        /// we generate the FxCop project.
        /// </summary>
        /// <param name="tempDir"></param>
        private void CreateRulezFolder(string tempDir)
        {
            if (CustomRulesAssemblies != null)
            {
                foreach (string fileSrc in CustomRulesAssemblies)
                {
                    if (!string.IsNullOrEmpty(fileSrc))
                    {
                        if (!File.Exists(fileSrc))
                        {
                            WarningTrace(string.Format("Rule file does not exist, ignoring: {0}", fileSrc));
                            continue;
                        }

                        // Rule files are flattened into the temp root by file name; two sources
                        // with the same name make the second File.Copy throw, which aborts the
                        // whole run.
                        string target = Path.Combine(tempDir, Path.GetFileName(fileSrc));
                        StatusTrace(string.Format("Copying Rule File: [{0}] to [{1}]", fileSrc, target));
                        File.Copy(fileSrc, target);
                    }
                }
            }
        }

        private void CreateDictionaryFile(string fullReportDir)
        {
            string sourceFile = Path.Combine(GetExencutingFolder(), OBNOZOCommonTool.OBNOZO.DictionaryFile);
            // A missing dictionary next to the tool is silently skipped, and a copy failure only
            // produces a warning.
            if (LongFilenameHelper.FileExists(sourceFile))
            {
                string targetFile = Path.Combine(fullReportDir, OBNOZOCommonTool.OBNOZO.DictionaryFile);
                StatusTrace(string.Format("Copying Dictionary File: [{0}] to [{1}]", sourceFile, targetFile));
                try
                {
                    LongFilenameHelper.CopyFile(sourceFile, targetFile, false);
                }
                catch (Exception ex)
                {
                    WarningTrace(string.Format("Unable to copy dictionary file in the output directory: {0}", ex.Message));
                }
            }
        }

        private void CreateLicenseOffer(string fullReportDir)
        {
            string sourceFile = Path.Combine(GetExencutingFolder(), OBNOZOCommonTool.OBNOZO.LicenseOfferFile);
            if (LongFilenameHelper.FileExists(sourceFile))
            {
                string targetFile = Path.Combine(fullReportDir, OBNOZOCommonTool.OBNOZO.LicenseFile);
                StatusTrace(string.Format("Copying License Offer File: [{0}] to [{1}]", sourceFile, targetFile));
                try
                {
                    LongFilenameHelper.CopyFile(sourceFile, targetFile, false);
                }
                catch (Exception ex)
                {
                    WarningTrace(string.Format("Unable to copy license file in the output directory: {0}", ex.Message));
                }
            }
        }

        /// <summary>
        /// The code that runs the FxCop tool requires various supporting files, 
        /// copy the relevant files 
        /// into the temp directory where we will be invoking FxCop.
        /// </summary>
        /// 
        /// <param name="tempDir"></param>
        private void CreateLicenseFiles(string tempDir)
        {
            // If the user supplied their own custom license files, use them.
            // If they didn't, use the license files found next to the tool.
            if (LicenseFiles != null)
            {
                foreach (string fileSrc in LicenseFiles)
                {
                    if (!string.IsNullOrEmpty(fileSrc))
                    {
                        if (!File.Exists(fileSrc))
                        {
                            WarningTrace(string.Format("License file does not exist, ignoring: {0}", fileSrc));
                            continue;
                        }

                        // Copy the license file to the root of the temp directory
                        string target = Path.Combine(tempDir, Path.GetFileName(fileSrc));
                        StatusTrace(string.Format("Copying License File: [{0}] to [{1}]", fileSrc, target));
                        // File.Copy without overwrite throws if the target exists. That ends the
                        // analysis through the outer catch.
                        File.Copy(fileSrc, target);

                        // Also scan the license directory, and copy and supporting files found
                        // (the pattern also matches "*.lic" itself, which is no supporting file)
                        foreach (string fileSupport in Directory.GetFiles(LongFilenameHelper.GetDirectoryName(fileSrc), "*.lic.*").Where(f => !f.EndsWith(".lic", StringComparison.OrdinalIgnoreCase)))
                        {
                            // Copy the support file to the root of the temp directory                          
                            string targetSupportFile = Path.Combine(tempDir, Path.GetFileName(fileSupport));
                            StatusTrace(string.Format("Copying Related License File: [{0}] to [{1}]", fileSupport, targetSupportFile));
                            File.Copy(fileSupport, targetSupportFile);
                        }

                    }
                }
            }
            else
            {
                // Without explicit licences, every "*.lic" file beside the tool is staged,
                // together with its "*.lic.*" companions.
                foreach (string fileSrc in Directory.GetFiles(GetExencutingFolder(), "*.lic"))
                {
                    // Copy each license file to the root of the temp directory
                    string target = Path.Combine(tempDir, Path.GetFileName(fileSrc));
                    StatusTrace(string.Format("Copying License File: [{0}] to [{1}]", fileSrc, target));
                    File.Copy(fileSrc, target);

                    // Also scan the license directory, and copy and supporting files found
                    // (the pattern also matches "*.lic" itself, which is no supporting file)
                    foreach (string fileSupport in Directory.GetFiles(LongFilenameHelper.GetDirectoryName(fileSrc), "*.lic.*").Where(f => !f.EndsWith(".lic", StringComparison.OrdinalIgnoreCase)))
                    {
                        // Copy the support file to the root of the temp directory                          
                        string targetSupportFile = Path.Combine(tempDir, Path.GetFileName(fileSupport));
                        StatusTrace(string.Format("Copying Related License File: [{0}] to [{1}]", fileSupport, targetSupportFile));
                        File.Copy(fileSupport, targetSupportFile);
                    }
                }
            }
        }

        /// <summary>
        /// Extract the resources necessary to run the FxCop tool to a temporary folder.
        /// </summary>
        /// <returns>Returns the path to the resource folder.</returns>
        private string CreateTempFolder()
        {
            // A fresh six-character slice of a GUID per run keeps concurrent runs apart, for
            // example "Tmp1a2b3c"; only 24 bits vary, so collisions are unlikely but possible.
            string tempdir = Path.Combine(Path.GetTempPath(), "Tmp" + Guid.NewGuid().ToString().Substring(0, 6));
            Directory.CreateDirectory(tempdir);

            string zipOutputDir = tempdir;
            string outputDir = Path.Combine(tempdir, "output");
            // Matching uses "." + name + ".", so resources under "Resources.SharePointFiles" land
            // in the root and those under "output" land in the output subfolder.
            ExtractResources("Resources.SharePointFiles", zipOutputDir);
            ExtractResources("output", outputDir);

            return tempdir;
        }

        private void ExtractResources(string name, string directory)
        {
            if (!Directory.Exists(directory))
            {
                DebugMessage(string.Format("Creating: {0}", directory));
                Directory.CreateDirectory(directory);
            }

            byte[] buffer;

            // Extract FxCop resources
            Assembly asm = Assembly.GetExecutingAssembly();

            foreach (string resourcePath in asm.GetManifestResourceNames())
            {
                // Any manifest name containing the segment matches, including names where it
                // appears deeper in the path.
                if (resourcePath.Contains("." + name + "."))
                {
                    using (Stream resource = asm.GetManifestResourceStream(resourcePath))
                    {
                        buffer = new byte[resource.Length];
                        // A single Read call is assumed to fill the buffer. This relies on embedded
                        // resource streams returning their full length at once.
                        resource.Read(buffer, 0, buffer.Length);
                    }
                    string fxcopFile;
                    // The file name is everything after the first occurrence of name plus its dot;
                    // for example, "X.output.report.xsl" with name "output" yields "report.xsl".
                    int pos = resourcePath.IndexOf(name) + name.Length + 1;
                    string fileName = resourcePath.Substring(pos);
                    fxcopFile = Path.Combine(directory, fileName);
                    DebugMessage(string.Format("Creating extraction file: {0}", fxcopFile));
                    File.WriteAllBytes(fxcopFile, buffer);
                }
            }
        }
        #endregion

        /// <summary>
        /// Runner gave a fatal error for this run
        /// </summary>
        /// <param name="errorMessage"></param>
        private void _runner_FatalErrorOccured(string errorMessage)
        {
            this.RecordErrorOccured(errorMessage);
        }

        /// <summary>
        /// Record that even though it has been a successful run so far, 
        /// an error has occured that means that this error should be noted.
        /// </summary>
        /// <param name="p"></param>
        private void RecordErrorOccured(string p)
        {
            // Only the last fatal message is kept; earlier ones are overwritten, but each is still
            // raised to subscribers as it happens.
            _errorOccured = true;
            _lastErrorMessage = p;
            // This may be raised on the worker thread, since it is invoked directly rather than
            // through ReportProgress.
            if (this.FatalErrorOccured != null) { this.FatalErrorOccured(p); }
        }


        private void _runner_StatusMessage(string messageText)
        {
            // Every runner status line is accumulated, one per line, to rebuild the console output
            // of the run.
            _commandLineInvocation = _commandLineInvocation + messageText + Environment.NewLine;
            StatusTrace(messageText);
        }
        /// <summary>
        /// Runner - event delegate, 
        /// bounce progress messages back to main thread via backgroundworker.
        /// </summary>
        /// <param name="messageText"></param>
        /// <param name="percent"></param>
        private void _runner_Progress(string messageText, int percent)
        {
            Progress("Analysis", messageText, percent);
        }
        private void _runner_NotificationAdded(string groupId, string message, string severity, string category, string solutionRelativeLocation)
        {
            if (_runTool.IsBusy)
            {
                var notification = new OBNOZONotificationAddedMessage();
                notification.GroupId = groupId;
                notification.Message = message;
                notification.Severity = severity;
                notification.Category = category;
                notification.SolutionRelativeLocation = solutionRelativeLocation;
                // Notifications and package-status updates are sent with 0 percent. The handler
                // routes them by type, so the percentage is unused.
                _runTool.ReportProgress(0, notification);
            }
        }
        private void _runner_PackageStatusChanged(string bigIPAddress, string packageName, string status, int percentComplete)
        {
            if (_runTool.IsBusy)
            {
                var packageStatus = new OBNOZOPackageStatusMessage();
                packageStatus.BigIPAddress = bigIPAddress;
                packageStatus.PackageName = packageName;
                packageStatus.Status = status;
                packageStatus.PercentComplete = percentComplete;
                _runTool.ReportProgress(0, packageStatus);
            }
        }
   }
}
