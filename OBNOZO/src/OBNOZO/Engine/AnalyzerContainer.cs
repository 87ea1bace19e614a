/*
 * Runs one analysis: callers set the public properties, subscribe to the events and call Run. Run
 * resolves the settings file, attaches its own handlers to the runner from CreateRunner, starts a
 * version check, expands the source paths into input entries and submits an AnalysisRequest built
 * from the properties. The runner then calls the private handlers, which forward findings, status
 * messages, validation failures and errors as events, filtered by Verbosity. Run, Cancel and the
 * application-found handler share the stored analysisRequest. The version-check handlers leave
 * flags that WriteReportSummary reads, and every terminal path shuts the log4net log down before
 * raising its event or rethrowing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using log4net;
using log4net.Repository.Hierarchy;
using OBNOZO.Engine.Ebc;
using OBNOZO.Engine.Tillstand;
using OBNOZO.Engine.VersionCheck;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Engine;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Reports;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Engine
{
	[Serializable]
	[Label("All")]
	public class AnalyzerContainer
	{
		/// <summary>
		/// Assigned by InitializeLog during construction to the logger named "Common"; the
		/// version-check handlers still guard against it being null.
		/// </summary>
		protected ILog Logger;

        public event Action<IAnalysisReport> AnalysisCompleted;

		public event Action<OBNOZO.Engine.ArgumentValidation.ValidationErrorCollection> ArgumentValidationFailed;

		public event Action<Exception> FatalErrorOccured;

		public event Action<string> LogMessage;

		public event Action<Notification> NotificationAdded;

		public event Action<ExecutionStatusMessage> StatusMessageAdded;

        public event Action<string> ApplicationLoaded;

		public string OutputFile
		{
			get;
			set;
		}

		public string FolderWithVisitors
		{
			get;
			set;
		}

        public IEnumerable<ReportOutputFormat> ReportGeneratorTypes
		{
			get;
			set;
		}

        /// <summary>
        /// Backing field for Verbosity; quiet suppresses notifications, status messages and
        /// unforced log messages, while minimal suppresses only the last two.
        /// </summary>
        private VerbosityLevel verbosity = VerbosityLevel.normal;

        private string logFile = string.Empty;

		/// <summary>
		/// Set only in the constructor, when LicenseValidator reports evaluation mode, and read
		/// only in Analyzer_NotificationFound.
		/// </summary>
		private bool parentIsVisualStudio;

		private OBNOZOFeature requiredFeature;

		/// <summary>
		/// Created by Run just before submission, so Cancel and Analyzer_FoundApplication only
		/// affect a run that has reached that point.
		/// </summary>
		private AnalysisRequest analysisRequest;

		/// <summary>
		/// Written by the version-check completion handler and read only when the report summary is
		/// written.
		/// </summary>
		private bool newVersionAvailable;

		private Version newAvailableVersion;

		public VerbosityLevel Verbosity
		{
			get
			{
				return verbosity;
			}
			set
			{
				verbosity = value;
				// Applying the level on every assignment keeps the logging configuration in step
				// with the property, including the assignment the constructor makes.
				LogConfiguration.ApplyVerbosity(verbosity);
			}
		}

		public string SettingsFile
		{
			get;
			set;
		}

		/// <summary>
		/// List of full paths of folders or files.
		/// </summary>
		public IEnumerable<string> SourceFiles
		{
			get;
			set;
		}

		public string TempDirectory
		{
			get;
			set;
		}

		public string LogFile
		{
			get
			{
				return logFile;
			}
            set
            {
                logFile = value;
				// The setter redirects the log output as well as storing the path, so assigning
				// the same value again still triggers a redirect.
				LogConfiguration.RedirectLogFile(logFile);
            }
		}

		public List<string> LicenseKeys
		{
			get;
            set;
		}

		public bool SkipProjectCreation
		{
			get;
			set;
		}

		public bool Recursive
		{
			get;
			set;
		}

		public string Filters
		{
            get;
            set;
		}

		public bool CopyApplicationToOutputFolder
		{
			get;
			set;
		}

		public OBNOZOFeature RequiredFeature
		{
			get
			{
				return this.requiredFeature;
			}
			set
			{
				// The setter ORs the value into the stored flags, so features accumulate: setting
				// A and then B leaves A|B, assigning None changes nothing, and this property can
				// never clear a flag.
				this.requiredFeature |= value;
			}
		}

		public AnalyzerContainer()
		{
			this.RequiredFeature = OBNOZOFeature.None;
			this.SourceFiles = Enumerable.Empty<string>();
			this.SettingsFile = string.Empty;
			this.OutputFile = string.Empty;
			this.TempDirectory = string.Empty;
            this.LicenseKeys = new List<string>();
			this.SkipProjectCreation = false;
			// Assigned through the property rather than the field so that
			// LogConfiguration.ApplyVerbosity runs once for the default level.
			this.Verbosity = VerbosityLevel.normal;
            this.InitializeLog();
			if (LicenseValidator.IsEvaluationMode())
			{
                this.parentIsVisualStudio = true;
			}
		}

		private void InitializeLog()
		{
			// The configuration is read from an embedded resource named after the assembly; for an
			// assembly named OBNOZO.Engine the name is "OBNOZO.Engine.Resources.log4net.config".
			string embeddedResourcePath = Assembly.GetExecutingAssembly().GetName().Name + '.' + "Resources" + '.' + "log4net.config";
			log4net.Config.XmlConfigurator.Configure(Assembly.GetExecutingAssembly().GetManifestResourceStream(embeddedResourcePath));
			this.Logger = LogManager.GetLogger("Common");
		}

		internal string GetExecutingDirectory()
		{
			// CodeBase is a URI, so its path is unescaped (for example %20 becomes a space) before
			// the directory part is taken.
			var workFolder = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
			var workFolderPath = Path.GetDirectoryName(Uri.UnescapeDataString(workFolder.Path));
			return workFolderPath;
		}

		public void Cancel()
		{
			// Before Run has created a request this does nothing; afterwards it only sets the
			// flag, and acting on it is left to the runner.
			if (this.analysisRequest != null)
			{
				this.analysisRequest.IsCancelled = true;
			}
		}

		internal void WriteReportSummary(IAnalysisReport analysisReport)
		{
			// One pass over the report per severity level, followed by the duration in the general
			// short TimeSpan format and the number of exceptions.
			ConsoleLogger.LogSummary(
                analysisReport.Count<Notification>(n => n.Severity == Severity.CriticalError), 
                analysisReport.Count<Notification>(n => n.Severity == Severity.Error), 
                analysisReport.Count<Notification>(n => n.Severity == Severity.CriticalWarning),
                analysisReport.Count<Notification>(n => n.Severity == Severity.Warning),
                analysisReport.Count<Notification>(n => n.Severity == Severity.Information),
                analysisReport.ExecutionDuration.ToString("g"),
                analysisReport.Exceptions.Count()); 
			// Passes eight further counts to the loaded format string: suppressed notifications,
			// those without a visited element, the non-critical ones, those without line
			// information, those with a source location, those with no affected file, those with
			// line information, and the number of ignored files.
			this.LogInfoMessage(string.Format(
                EncodedStringLoader.DecryptString(2070535493),
                analysisReport.Count<Notification>(n => n.Suppressed), 
                analysisReport.Count<Notification>(n => n.VisitedElement == null), 
                analysisReport.Count<Notification>(n => n.Severity != Severity.CriticalError && n.Severity != Severity.CriticalWarning), 
                analysisReport.Count<Notification>(n => n.ElementSummary.LineNumber == 0), 
                analysisReport.Count<Notification>(n => !string.IsNullOrEmpty(n.ElementSummary.SourceCodeLocation)), 
                analysisReport.Count<Notification>(n => string.IsNullOrEmpty(n.ElementSummary.WspRelativeFilename)),
                analysisReport.Count<Notification>(n => n.ElementSummary.LineNumber != 0),
                analysisReport.IgnoredFiles.Count()), true);
			
			this.LogInfoMessage(Environment.NewLine, false);
			//duration:
			this.LogInfoMessage("Duration: " + analysisReport.ExecutionDuration, true);

			// The notice depends on the flags the version-check completion handler sets, and the
			// version number is appended only when one was reported.
			if (newVersionAvailable)
			{
                string result = EncodedStringLoader.DecryptString(2070532656);

				
				if (newAvailableVersion != null)
				{
                    result += EncodedStringLoader.DecryptString(2070532863) + newAvailableVersion + ".";
				}

				result += Environment.NewLine + "Please see OBNOZO Lab 5 Release Notes for more details.";

				this.LogInfoMessage(result, true);
			}

			// The log is shut down before subscribers are notified, so everything written for this
			// run has already gone through log4net when AnalysisCompleted fires.
			DestroyLog();

            AnalysisCompleted.Raise(analysisReport);
		}

		/// <summary>
		/// Destroyes the log
		/// </summary>
		private void DestroyLog()
		{
			// Any failure during shutdown is swallowed so that the event raised by the caller
			// still goes out.
			try
			{
				log4net.LogManager.Shutdown();
			}
			catch
			{
				
			}
		}

		/// <summary>
		/// Virtual so that a subclass can supply a different IReportEvents runner; Run subscribes
		/// all of its handlers to whatever this returns.
		/// </summary>
		internal virtual IReportEvents CreateRunner()
		{
			return AnalysisFactory.CreateFull();
		}

		private List<IInputData> ValidateAndExpandPaths(IEnumerable<string> paths, string filters, bool recursive)
		{
			List<IInputData> inputs = new List<IInputData>();
			// Each path becomes a file entry or, when it is not a file, a set of file entries from
			// the folder followed by a folder entry.
			foreach (string path in paths)
			{
				this.Logger.DebugFormat("directory: {0}", path);
                if (LongFilenameHelper.IsFile(path))
                {
                    Sdk.InputFile inputFile = new Sdk.InputFile();
                    inputFile.FullSourcePath = path;
                    inputFile.FullSourceFolder = LongFilenameHelper.GetDirectoryName(path);
                    inputFile.RootSearchFolder = inputFile.FullSourceFolder;
                    inputs.Add(inputFile);

                    this.Logger.DebugFormat("file: {0} has extension: {1}", path, InputFolder.Extension);
                    // A file with the InputFolder extension stays in the list as a file and also
                    // adds the folder description read from it; if that cannot be read, the error
                    // is only logged and the file entry remains.
                    if (path.EndsWith(InputFolder.Extension, System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        this.Logger.DebugFormat("{0} is ifx file", path);
                        try
                        {
                            InputFolder newInputFolder = global::OBNOZO.Sdk.InputFolder.ReadFromFolderInfo(path);
                            inputs.Add(newInputFolder);

                            this.Logger.DebugFormat("File {0} was added to the list of input files ", path);
                        }
                        catch (Exception ex)
                        {
                            this.Logger.ErrorFormat("Cannot deserialize folder {0}. Exception: {1}", path, ex.Message);
                        }
                    }
                }
                else
				{
                    // folder
					inputs.AddRange(this.ValidateAndExpandPaths(path, "*", recursive));
                    this.Logger.DebugFormat("Directory {0} was added recursively to the list of input files", path);

                    // The folder entry goes after the files found in it, and its root search
                    // folder is the folder itself.
                    InputFolder folder = new InputFolder();
                    folder.FullSourcePath = path;
                    folder.FullSourceFolder = path;
                    folder.RootSearchFolder = folder.FullSourceFolder;
                    inputs.Add(folder);
				}
			}

            List<IInputData> listWithoutDuplicates = new List<IInputData>();
            // remove duplicates
            foreach (var inputElement in inputs)
            {
                // Duplicates are judged by the last path entry only, and the first entry wins:
                // "C:\a\x.wsp" followed by "C:\b\x.wsp" keeps only the first, and a folder whose
                // last entry matches an earlier file's name is dropped too.
                string currentFileName = LongFilenameHelper.GetLastPathEntry(inputElement.FullSourcePath);
                bool hasDuplicate = listWithoutDuplicates.Any(e => LongFilenameHelper.GetLastPathEntry(e.FullSourcePath) == currentFileName);
                if(!hasDuplicate)
                {
                    listWithoutDuplicates.Add(inputElement);
                }
            }

            // A null or empty filter string returns the de-duplicated list unchanged.
            if (string.IsNullOrEmpty(filters))
			{
                // no filters
                return listWithoutDuplicates;
			}
            // filters
			this.Logger.DebugFormat("list was filtered with filters: {0}", filters);
            List<IInputData> filteredList = new List<IInputData> ();
            // Filters are separated by ';' and empty pieces are skipped; each piece becomes a
            // Regex, so an invalid pattern throws ArgumentException, which reaches the catch block
            // in Run.
            var filters2regEx = from filter in filters.Split( new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries) select new System.Text.RegularExpressions.Regex(filter);
            List<System.Text.RegularExpressions.Regex> regEx = filters2regEx.Where(r => r != null).ToList();

            foreach (var inputElement in listWithoutDuplicates)
            {
                // ignore folder
                if (inputElement is InputFile)
                {
                    // A file is kept when at least one pattern matches its last path entry; with
                    // "\.wsp$;\.dll$", "a.wsp" is kept and "a.txt" is dropped. Every non-file
                    // entry passes untouched.
                    string currentFileName = LongFilenameHelper.GetLastPathEntry(inputElement.FullSourcePath);
                    foreach (var oneRegex in regEx)
                    {
                        if (oneRegex.IsMatch(currentFileName))
                        {
                            filteredList.Add(inputElement);
                            break;
                        }
                    }
                }
                else
                {
                    filteredList.Add(inputElement);
                }
            }

            return filteredList;
		}

        private IEnumerable<IInputData> ValidateAndExpandPaths(string folder, string filters, bool recursive)
		{
			// When recursive is true, files are gathered from all subfolders; otherwise only from
			// the folder itself.
			var searchOption = SearchOption.TopDirectoryOnly;
			if (recursive)
			{
				searchOption = SearchOption.AllDirectories;
			}

			var result = new List<IInputData>();
            // folder
			foreach (string fullName in DirectoryHelper.GetFiles(folder, filters, searchOption))
			{
                // RootSearchFolder is the folder that was searched, not the file's own directory,
                // which differs for files in subfolders.
                Sdk.InputFile file = new Sdk.InputFile()
                    { 
                        FullSourcePath = fullName, 
                        FullSourceFolder = LongFilenameHelper.GetDirectoryName(fullName), 
                        RootSearchFolder = folder
                    };
                result.Add(file);

				// As with top-level paths, a file with the InputFolder extension also contributes
				// the folder description it contains, and a read failure is only logged.
				if (fullName.EndsWith(InputFolder.Extension, System.StringComparison.InvariantCultureIgnoreCase))
				{
					this.Logger.DebugFormat("{0} is ifx file", fullName);
					try
					{
						InputFolder newInputFolder = global::OBNOZO.Sdk.InputFolder.ReadFromFolderInfo(fullName);
						result.Add(newInputFolder);

						this.Logger.DebugFormat("File {0} was added to the list of input files ", fullName);
					}
					catch (Exception ex)
					{
						this.Logger.ErrorFormat("Cannot deserialize folder {0}. Exception: {1}", fullName, ex.Message);
					}
				}
            }
            return result;
		}

		/// <summary>
		/// Runs the analysis.
		/// </summary>
		public void Run()
		{
            // The banner goes out before the try block, so it is emitted even when setup later
            // fails; only the first line depends on verbosity.
            this.LogInfoMessage(string.Format(EncodedStringLoader.DecryptString(2070541687), OBNOZOInfoProvider.AssemblyString), false);
            this.LogInfoMessage(EncodedStringLoader.DecryptString(2070532204), true);
            this.LogInfoMessage(string.Format(EncodedStringLoader.DecryptString(2070532171), OBNOZOInfoProvider.Authors), true);
            this.LogInfoMessage(string.Format(EncodedStringLoader.DecryptString(2070532182), OBNOZOInfoProvider.Version), true);
            // The settings file is resolved once here, and the resolved value replaces the
            // property for the rest of the run and for later reads.
            this.SettingsFile = this.CheckIfFileExists(this.SettingsFile);

            try
            {
                // All handlers are subscribed before anything is submitted, so no callback raised
                // during submission is missed.
                IReportEvents runner = this.CreateRunner();
                runner.Subscribe(new Action<Notification>(this.Analyzer_NotificationFound));
                runner.Subscribe(new Action<IAnalysisReport>(this.WriteReportSummary));
                runner.Subscribe(new Action<OBNOZO.Engine.ArgumentValidation.ValidationErrorCollection>(this.Validation_ArgumentValidationFailed));
                runner.Subscribe(new Action<ProcessingException>(this.Analyzer_ExceptionOccured));
                runner.Subscribe(new Action<string>(this.Analyzer_FoundApplication));
                runner.Subscribe(new Action<ExecutionStatusMessage>(this.Analyzer_StatusMessageSent));

                this.LogInfoMessage("Source file/s: " + string.Join(" ", SourceFiles.ToArray()), true);
                this.LogInfoMessage("Settings file: " + this.SettingsFile, true);
                this.LogInfoMessage("Output file:   " + this.OutputFile, true);
                this.LogInfoMessage("Reports format: after processing" + string.Join(" ", AnalyzerContainer.Convert(this.ReportGeneratorTypes)), true);
                this.LogInfoMessage("Log files: " + this.GetLogFile(), true);
                if (string.IsNullOrEmpty(this.Filters) == false)
                {
                    this.LogInfoMessage("Filters:           " + this.Filters, true);
                }

                // In the free assessment version the license keys are cleared before they are
                // passed to the options below.
                if (TillstandService.IsFreeAssessmentVersion())
                {
                    this.LogInfoMessage("This version is Free Assessment only. No license key will be processed", true);
                    LicenseKeys.Clear();
                }

                this.LogInfoMessage(string.Empty, false);

                this.LogInfoMessage("Version check is starting...", false);
                // The completion and failure handlers are attached before CheckVersion is called;
                // the outcome only shows up later, in the report summary.
                var versionChecker = new VersionChecker(null, true, null);
                versionChecker.GetNewestVersionCompleted += this.VersionChecker_GetNewestVersionCompleted;
                versionChecker.GetNewestVersionFailed += this.VersionChecker_GetNewestVersionFailed;
                versionChecker.CheckVersion();

                // If no output file set, setting it to default.
                if (this.OutputFile == null || this.OutputFile.Equals(string.Empty))
                {
                    // When no output file is set, the runner's session id is used instead, and
                    // this value is kept in the property.
                    this.OutputFile = runner.GetSessionId();
                }

                // Path expansion and regex construction run inside the try block, so their
                // exceptions are reported through LogMessage and then rethrown.
                List<IInputData> files = ValidateAndExpandPaths(SourceFiles, Filters, Recursive);
                this.Logger.InfoFormat("There are {0} files to be processed: ", files.Count);
                foreach (var file in files)
                {
                    this.Logger.InfoFormat("File {0}", file.FullSourcePath);
                }

                var options = new AnalysisOptions();
                options.SettingsFile = SettingsFile;
                options.OutputFile = OutputFile;
                options.InputFiles = files;
                options.TempDirectory = TempDirectory;
                options.Licenses = LicenseKeys;
                options.RequiredFeature = RequiredFeature;
                options.GeneratorTypes = ReportGeneratorTypes;
                options.FolderWithVisitors = FolderWithVisitors;
                options.SkipProjectCreation = SkipProjectCreation;
                options.Recursive = Recursive;
                options.CopyApplicationToOutputFolder = CopyApplicationToOutputFolder;
                // The request is stored in the field before Submit, so Cancel and the
                // application-found callback can reach it while the runner works.
                this.analysisRequest = new AnalysisRequest(options);
                runner.Submit(this.analysisRequest);

                this.LogInfoMessage(string.Empty, false);
            }
            catch (Exception ex)
            {
                // The message of the inner exception is preferred when there is one, because it
                // usually names the underlying failure.
                Exception innerException = ex;
                if (ex.InnerException != null)
                {
                    innerException = ex.InnerException;
                }

                if (this.Verbosity != VerbosityLevel.quiet)
                {
                    LogMessage.Raise(innerException.Message);
                }

                DestroyLog();
                // A bare throw rethrows the original exception with its stack trace after the log
                // has been shut down.
                throw;
            }
		}

        private void VersionChecker_GetNewestVersionFailed(string message)
        {
            if (this.Logger != null)
            {
                this.Logger.ErrorFormat("Version check failed. Message: {0}", message);
            }            
        }

        /// <summary>
        /// A null version is ignored; a version is recorded for the summary only when the checker
        /// asks for a notification, otherwise it is just logged.
        /// </summary>
        private void VersionChecker_GetNewestVersionCompleted(Version newestVersion, bool showNotification)
        {
            if (newestVersion != null)
            {
                if (this.Logger != null)
                {
                    this.Logger.InfoFormat("Version check was completed - latest version: {0}", newestVersion);
                }

                if (showNotification)
                {
                    this.newVersionAvailable = true;
                    this.newAvailableVersion = newestVersion;
                }
            }
        }

		private void Validation_ArgumentValidationFailed(OBNOZO.Engine.ArgumentValidation.ValidationErrorCollection validationErrors)
		{
			// The log is shut down before subscribers are told about the invalid arguments.
			DestroyLog();
            ArgumentValidationFailed.Raise(validationErrors);
		}

        /// <summary>
        /// Gets log file name
        /// </summary>
        private string GetLogFile()
        {
            // get log file name
            try
            {
                // Returns the path of the first FileAppender on the root logger, and an empty
                // string when there is none or when anything fails, including a repository that is
                // not a Hierarchy.
                Hierarchy rep = (Hierarchy)log4net.LogManager.GetRepository();
                if (rep != null)
                {
                    foreach (var appender in rep.Root.Appenders)
                    {
                        var fileAppender = appender as log4net.Appender.FileAppender;
                        if (fileAppender != null)
                        {
                            return fileAppender.File;
                        }
                    }
                }
            }
            catch
            {
            }

            return string.Empty;
        }

		/// <summary>
		/// Passes the Notification to the Event handling instance.
		/// </summary>
		/// <param name="notification"></param>
		private void Analyzer_NotificationFound(Notification notification)
		{
            // In quiet mode notifications are dropped; otherwise each one is forwarded as it
            // arrives.
            if (this.Verbosity != VerbosityLevel.quiet)
            {
                if (this.parentIsVisualStudio)
                {
                    NotificationAdded.Raise(notification);
                }
                else
                {
                    NotificationAdded.Raise(notification);
                }
            }
		}

		/// <summary>
		/// Check if file exists
		/// </summary>
		private string CheckIfFileExists(string fileName)
		{
            // Null or empty names, existing files, rooted paths and names containing a directory
            // separator are returned unchanged.
            if (string.IsNullOrEmpty(fileName))
            {
                return fileName;
            }

			if (DirectoryHelper.FileExists(fileName))
			{
				return fileName;
			}

			if (Path.IsPathRooted(fileName))
			{
				return fileName;
			}

			if (fileName.Contains(Path.AltDirectorySeparatorChar.ToString()) || fileName.Contains(Path.DirectorySeparatorChar.ToString()))
			{
				return fileName;
			}

			// Only a bare name gets here. Without an extension it gets ".spcafrl", so "Default"
			// becomes "Default.spcafrl" and is looked up in the RuleLibrary folder next to the
			// current directory.
			if (string.IsNullOrEmpty(Path.GetExtension(fileName)))
			{
				fileName += ".spcafrl";
			}

			string filePathDevDir = Path.Combine(Path.Combine(AssemblyHelper.GetCurrentDirectory(), "..\\RuleLibrary"), fileName);
			if (DirectoryHelper.FileExists(filePathDevDir))
			{
				return filePathDevDir;
			}

			// When the lookup finds nothing, the bare name is returned, with the added extension
			// if one was appended.
			return fileName;
		}

		private static string[] Convert(IEnumerable<ReportOutputFormat> formats)
		{
			// A null format list gives an empty array, so the "Reports format" line in Run just
			// prints nothing after its label.
			if (formats == null)
			{
				return new string[0];
			}

            return formats.Select(f => f.ToString()).ToArray();
		}

		private void LogInfoMessage(string message, bool log)
		{
			// Passing true forces the message through regardless of verbosity; passing false lets
			// it through only above the minimal level.
			if (log)
			{
                LogMessage.Raise(message);
			}
            else
            {
                if (this.Verbosity != VerbosityLevel.quiet && this.Verbosity != VerbosityLevel.minimal)
                {
                    LogMessage.Raise(message);
                }
            }
		}

		private void Analyzer_ExceptionOccured(Exception ex)
		{
            // The log file path is read before the log is shut down so that the error message can
            // name it.
            string log = this.GetLogFile();
            this.DestroyLog();

            string suffix = Environment.NewLine + "Details of OBNOZO.Engine internal errors written to file " + log + EncodedStringLoader.DecryptString(2070533740);
            // The original exception becomes the InnerException of the wrapper, so handlers can
            // still reach its type and stack trace.
            var outerEx = new Exception(ex.Message + suffix, ex);
			
            FatalErrorOccured.Raise(outerEx);
		}

		private void Analyzer_FoundApplication(string folder)
		{
			// Depends on Run having assigned analysisRequest before this callback. The extracted
			// application is copied to a sibling "CompiledFilesDirectory_Backup" folder, which is
			// created if missing.
			string tempDirectory = analysisRequest.TempDirectory;
            string newDirectory = Path.Combine(DirectoryHelper.GetParentDirectory(tempDirectory), "CompiledFilesDirectory_Backup");
            if (!DirectoryHelper.DirectoryExists(newDirectory))
            {
                DirectoryHelper.CreateDirectory(newDirectory);
            }

            CopyDirectory(tempDirectory, newDirectory);
			this.analysisRequest.BackupDirectoryWithExtractedApplication = newDirectory;
            // Subscribers receive the temporary directory, not the backup; the backup location is
            // stored only on the request.
            ApplicationLoaded.Raise(tempDirectory);

            this.LogInfoMessage("Source files analysis is starting...", false);
		}

        /// <summary>
        /// Copy directory
        /// </summary>
        /// <remarks> Utility method to copy a directory. </remarks>
		private static void CopyDirectory(string sourceDir, string targetDir)
		{
            DirectoryHelper.CopyDirectory(sourceDir, targetDir, true, true);
		}

        /// <summary>
        /// Passes the StatusMessage to the Event handling instance.
        /// </summary>
		private void Analyzer_StatusMessageSent(ExecutionStatusMessage statusMessage)
		{
            // Status messages are forwarded only at normal or higher verbosity, the same threshold
            // LogInfoMessage uses for unforced messages.
            if (this.Verbosity != VerbosityLevel.quiet && this.Verbosity != VerbosityLevel.minimal)
            {
                StatusMessageAdded.Raise(statusMessage);
            }
		}

	}
}
