/*
 * Runs an analysis executable as a hidden child process and passes its options as a quoted command
 * line. Standard output is read as one JSON object per line and fed into counters and callbacks,
 * while the calling thread polls for exit, timeout or cancellation. After a successful run, the
 * output folder is scanned. The XML result file gives violations and exceptions, every file
 * becomes a report entry, and a *.obnozo file gives the project path. Counters are reset at each
 * Run, so GetSummaryFromOutput reflects the latest run, while LogOutput keeps growing across runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace OBNOZO.Sdk.Common
{
    public class OBNOZORunner
    {
        #region Members

        bool errorOccured;

        private readonly object logLock = new object();

        string errorMessages = "";
        #endregion

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the OBNOZORunner class.
        /// </summary>
        public OBNOZORunner()
        {
            LogOutput = "";
        }

        #endregion
        /// <summary>
        /// Every callback is optional and is invoked only when set. Those driven by process output
        /// are raised on the Process event threads, not on the thread that called Run.
        /// </summary>
        public Action<string> FatalErrorOccured;
        public Action<string, int> Progress;

        public Action<string> StatusMessage;
        public Action<string, string, string, string, string> NotificationAdded;
        public Action<string, string, string, int> PackageStatusChanged;

        /// <summary>
        /// These count streamed notifications. They are reset at the start of each Run and
        /// incremented by build_OutputDataReceived.
        /// </summary>
        public int NumberOfCriticalErrors { get; set; }
        public int NumberOfErrors { get; set; }

        public int NumberOfCriticalWarnings { get; set; }

        public int NumberOfWarnings { get; set; }
        public int NumberOfMetrics { get; set; }
        public int NumberOfInventories { get; set; }
        public int NumberOfDependencies { get; set; }
        /// <summary>
        /// RunProcess polls this about once a second. Setting it from another thread kills the
        /// process and makes Run return null.
        /// </summary>
        public bool Cancelled { get; set; }

        /// <summary>
        /// This collects every non-empty stdout and stderr line plus JSON parse errors. It is set
        /// to empty only in the constructor, so it accumulates over runs.
        /// </summary>
        public string LogOutput { get; set; }


        private void OnProgress(string message, int progress)
        {
            if (Progress != null)
                this.Progress(message, progress);
        }

        private void OnStatusMessage(string message)
        {
            if (this.StatusMessage != null)
                this.StatusMessage(message);
        }

        private void OnFatalErrorOccured(string message)
        {
            if (this.FatalErrorOccured != null)
                this.FatalErrorOccured(message);
        }
        private void OnNotification(string visitorType, string message, string severity, string category, string location)
        {
            if (this.NotificationAdded != null)
                this.NotificationAdded(visitorType, message, severity, category, location);
        }

        #region Methods

        /// <summary>
        /// The executable is resolved from the registered install folder, and int.MaxValue is
        /// passed so the run has no timeout limit.
        /// </summary>
        public OBNOZOCommonAnalysisResult Run(OBNOZOCommonTool tool, string input, string settingsFile, string reports, string tempDirectory, string output, string verbosity, string logfile, bool skipProjectCreation = false, bool recurse = false, string filters = null, string caller = null)
        {
            string executable = GetExecutable(tool);

            return Run(executable, tool, input, settingsFile, reports, tempDirectory, output, verbosity, logfile, skipProjectCreation, int.MaxValue, recurse, filters, caller);
        }


        /// <summary>
        /// This returns null when RunProcess fails or is cancelled; otherwise it returns the
        /// results read from output.
        /// </summary>
        public OBNOZOCommonAnalysisResult Run(string command, OBNOZOCommonTool tool, string input, string settingsFile, string reports, string tempDirectory, string output, string verbosity, string logfile, bool skipProjectCreation = false, int timeout = int.MaxValue, bool recurse = false, string filters = null, string caller = null)
        {
            // Resetting the counters here makes GetSummaryFromOutput describe only this run.
            NumberOfCriticalErrors = 0;
            NumberOfErrors = 0;
            NumberOfCriticalWarnings = 0;
            NumberOfWarnings = 0;
            NumberOfMetrics = 0;
            NumberOfInventories = 0;
            NumberOfDependencies = 0;
            if (string.IsNullOrEmpty(reports))
                reports = "XML";

            if (string.IsNullOrEmpty(output))
            {

                // With no output given, a fresh folder such as %TEMP%\3f2a9c\SPCopTemp\OBNOZOOutput
                // is created, using the first six characters of a new GUID. It is not deleted
                // afterwards.
                string path = Guid.NewGuid().ToString().Substring(0, 6);
                string temppath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.Combine(path, "SPCopTemp"));
                System.IO.Directory.CreateDirectory(temppath);

                output = System.IO.Path.Combine(temppath, "OBNOZOOutput");
                System.IO.Directory.CreateDirectory(output);
            }

            // Every value goes through QuoteArgument. The -i option is always passed, even for
            // empty input, which becomes "".
            string parameters = " -i " + QuoteArgument(input);
            // SPCopCE gets no -r option. For other tools reports is never empty at this point,
            // because of the XML default above.
            if (tool != OBNOZOCommonTool.SPCopCE)
            {
                if (!string.IsNullOrEmpty(reports))
                    parameters += " -r " + QuoteArgument(reports);
            }

            if (!string.IsNullOrEmpty(settingsFile))
                parameters += " -s " + QuoteArgument(settingsFile);

            if (!String.IsNullOrEmpty(tempDirectory))
                parameters += " -t " + QuoteArgument(tempDirectory);

            if (!string.IsNullOrEmpty(output))
                parameters += " -o " + QuoteArgument(output);

            if (!string.IsNullOrEmpty(logfile))
                parameters += " -l " + QuoteArgument(logfile);

            if (!String.IsNullOrEmpty(verbosity))
                parameters += " -v " + QuoteArgument(verbosity);

            // Flags are passed as the literal value "true" and are left out when false.
            if (skipProjectCreation)
                parameters += @" -p ""true""";

            if (recurse)
                parameters += @" -c ""true""";

            if (!String.IsNullOrEmpty(filters))
                parameters += " -f " + QuoteArgument(filters);



            // Results are read from the output folder only after the process has finished and
            // reported success.
            bool successfullrun = RunProcess(command, parameters, timeout, caller);
            if (successfullrun)
            {
                return ReadResults(output);
            }
            return null;
        }

        /// <summary>
        /// Quotes a value under the usual Windows command-line parsing rules, where backslashes are
        /// literal unless they come before a quote or the closing quote. For example, C:\a\ becomes
        /// "C:\a\\", a"b becomes "a\"b", and null becomes "".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            StringBuilder quoted = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char ch in value ?? "")
            {
                // Backslashes are held back until the next character shows whether they must be
                // doubled.
                if (ch == '\\')
                {
                    backslashes++;
                    continue;
                }
                // Before a quote, each held backslash is doubled, and one more escapes the quote
                // itself.
                if (ch == '"')
                    quoted.Append('\\', backslashes * 2 + 1);
                else
                    quoted.Append('\\', backslashes);
                backslashes = 0;
                quoted.Append(ch);
            }
            // Trailing backslashes are doubled so that the closing quote is not escaped.
            quoted.Append('\\', backslashes * 2);
            quoted.Append('"');
            return quoted.ToString();
        }

        /// <summary>
        /// All four readers take the same output path, which may be a folder or a result file name.
        /// </summary>
        private OBNOZOCommonAnalysisResult ReadResults(string output)
        {
            OBNOZOCommonAnalysisResult result = new OBNOZOCommonAnalysisResult()
            {
                Violations = GetViolationsFromFolder(output),
                Reports = GetResultsFromFolder(output),
                Exceptions = GetExceptionsFromFolder(output),
                PathToProjectFile = GetPathToProjectFileFromFolder(output)
            };

            return result;
        }


        private List<OBNOZOCommonException> GetExceptionsFromFolder(string output)
        {
            List<OBNOZOCommonException> result = new List<OBNOZOCommonException>();
            // Any failure, including an Exception element without Message or Stacktrace, gives an
            // empty list rather than a partial one.
            try
            {
                string xmlFileWithViolations = GetPathToXmlResultFile(output);


                if (File.Exists(xmlFileWithViolations))
                    result = ReadExceptionsFromXmlOutputFile(xmlFileWithViolations);
            }
            catch
            {
            }
            return result;
        }



        private List<OBNOZOCommonException> ReadExceptionsFromXmlOutputFile(string output)
        {
            List<OBNOZOCommonException> exceptions = new List<OBNOZOCommonException>();

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.XmlResolver = null;


            doc.Load(output);


            // This matches every Exception element anywhere in the document. Message and
            // Stacktrace are taken from the first matching descendant of each one.
            System.Xml.XmlNodeList exceptionsNodes = doc.SelectNodes("//Exception");
            foreach (System.Xml.XmlNode exceptionNode in exceptionsNodes)
            {
                OBNOZOCommonException newEx = new OBNOZOCommonException();
                newEx.Message = exceptionNode.SelectSingleNode(".//Message").InnerText;
                newEx.Stacktrace = exceptionNode.SelectSingleNode(".//Stacktrace").InnerText;

                exceptions.Add(newEx);
            }


            return exceptions;
        }

        private List<OBNOZOCommonViolation> GetViolationsFromFolder(string output)
        {
            try
            {

                string xmlFileWithViolations = GetPathToXmlResultFile(output);

                // A result path that does not exist gives an empty list, and read errors are also
                // swallowed here.
                if (!File.Exists(xmlFileWithViolations))
                {
                    return new List<OBNOZOCommonViolation>();
                }

                return ReadViolationsFromXmlOutputFile(xmlFileWithViolations);
            }
            catch
            {
            }
            return new List<OBNOZOCommonViolation>();
        }

        /// <summary>
        /// If output is an existing file it is used directly. Otherwise its folder is scanned, and
        /// the first *.xml file ending in _Rules.xml wins, else the last XML file listed. With no
        /// XML file at all, output itself gets an XML extension, so C:\out\OBNOZOOutput becomes
        /// C:\out\OBNOZOOutput.XML. If that file is absent, callers return empty lists.
        /// </summary>
        private string GetPathToXmlResultFile(string output)
        {
            string xmlFileWithViolations = output;
            if (!File.Exists(xmlFileWithViolations))
            {
                DirectoryInfo di = GetDirectoryWithOutputs(xmlFileWithViolations);
                FileInfo[] xmlFiles = di.GetFiles("*.xml");
                foreach (var fileinfo in xmlFiles)
                {
                    // fallback, in case there is only 1 xml file.
                    xmlFileWithViolations = fileinfo.FullName;
                    // The suffix test is case-sensitive.
                    if (fileinfo.FullName.EndsWith("_Rules.xml"))
                    {
                        // take the first Result_Rules.xml file as the fallback.
                        xmlFileWithViolations = fileinfo.FullName;
                        return xmlFileWithViolations;
                    }
                }
            }

            // ChangeExtension replaces any existing extension, so a.txt becomes a.XML.
            if (!xmlFileWithViolations.EndsWith(".xml", StringComparison.InvariantCultureIgnoreCase))
                xmlFileWithViolations = Path.ChangeExtension(xmlFileWithViolations, "XML");
            return xmlFileWithViolations;
        }

        private List<OBNOZOCommonViolation> ReadViolationsFromXmlOutputFile(string xmlFileWithViolations)
        {

            List<OBNOZOCommonViolation> temp = new List<OBNOZOCommonViolation>();

            try
            {
                if (File.Exists(xmlFileWithViolations))
                {
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    doc.XmlResolver = null;


                    doc.Load(xmlFileWithViolations);


                    // A Solution without a Name attribute is skipped together with all its groups.
                    System.Xml.XmlNodeList solutions = doc.SelectNodes("//Solution");
                    foreach (System.Xml.XmlNode solution in solutions)
                    {
                        if (solution.Attributes["Name"] != null)
                        {
                            string solutionname = solution.Attributes["Name"].Value;

                            System.Xml.XmlNodeList visitorGroups = solution.SelectNodes(".//VisitorGroup");
                            foreach (System.Xml.XmlNode visitorGroup in visitorGroups)
                            {
                                // The VisitorGroup Name attribute and the notification's CheckID,
                                // Severity and Name attributes are required. A missing one throws,
                                // ends the whole read and leaves the violations collected so far
                                // as the result.
                                string category = visitorGroup.Attributes["Name"].Value;

                                System.Xml.XmlNodeList notifications = visitorGroup.SelectNodes(".//Notification");

                                foreach (System.Xml.XmlNode notification in notifications)
                                {
                                    string checkid = notification.Attributes["CheckID"].Value;
                                    string severity = notification.Attributes["Severity"].Value;
                                    string checkName = notification.Attributes["Name"].Value;
                                    // Child elements are optional; GetInnerText returns "" for any
                                    // that are missing.
                                    string message = GetInnerText(notification, "Message");
                                    string wspRelativeLocation = GetInnerText(notification, "WSPRelativeLocation");
                                    string hiveLocation = GetInnerText(notification, "HiveLocation");
                                    string lineNumber = GetInnerText(notification, "LineNumber");
                                    string linePosition = GetInnerText(notification, "LinePosition");
                                    string url = GetInnerText(notification, "SchemaUrl");
                                    string analyzer = GetInnerText(notification, "Analyzer");
                                    string analyzerUrl = GetInnerText(notification, "AnalyzerUrl");
                                    string help = GetInnerText(notification, "Help");

                                    OBNOZOCommonViolation newViolation = new OBNOZOCommonViolation();
                                    newViolation.Category = category;
                                    newViolation.RuleName = checkName;
                                    newViolation.Solution = solutionname;
                                    newViolation.CheckId = checkid;
                                    newViolation.Message = message;
                                    newViolation.Severity = severity;
                                    newViolation.WSPRelativeLocation = wspRelativeLocation;
                                    newViolation.HiveLocation = hiveLocation;
                                    // Line data that is empty or not numeric becomes 0.
                                    newViolation.SetLineNumber(lineNumber);
                                    newViolation.SetLinePosition(linePosition);
                                    newViolation.Url = url;
                                    newViolation.Analyzer = analyzer;
                                    newViolation.AnalyzerUrl = analyzerUrl;
                                    newViolation.Help = help;

                                    temp.Add(newViolation);
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Read errors go to StatusMessage, not FatalErrorOccured, and do not fail the run.
                this.OnStatusMessage("Error Reading violations: " + exp.Message);
            }
            return temp;
        }

        private string GetInnerText(System.Xml.XmlNode node, string nodeName)
        {
            // This matches direct children only, unlike the descendant searches used for groups
            // and notifications.
            System.Xml.XmlNode n = node.SelectSingleNode(nodeName);
            if (n != null)
                return n.InnerText;
            return "";
        }

        /// <summary>
        /// An existing directory is used as it is. Otherwise the path is taken as a file and its
        /// parent folder is used, whether or not the file exists.
        /// </summary>
        private DirectoryInfo GetDirectoryWithOutputs(string output)
        {
            if (Directory.Exists(output))
                return new DirectoryInfo(output);

            return new FileInfo(output).Directory;
        }

        /// <summary>
        /// Every file in the output folder is listed as a report, including the XML result and the
        /// project file. Subfolders are not searched.
        /// </summary>
        private List<OBNOZOCommonReport> GetResultsFromFolder(string output)
        {
            List<OBNOZOCommonReport> result = new List<OBNOZOCommonReport>();
            DirectoryInfo di = GetDirectoryWithOutputs(output);

            FileInfo[] allFilesInDir = di.GetFiles();
            foreach (FileInfo fileInfo in allFilesInDir)
            {
                result.Add(new OBNOZOCommonReport() { ReportFilename = fileInfo.FullName });
            }
            return result;
        }

        private string GetPathToProjectFileFromFolder(string output)
        {
            DirectoryInfo di = GetDirectoryWithOutputs(output);

            // Only the first *.obnozo file in listing order is returned, and none gives an empty
            // string.
            FileInfo[] obnozoFiles = di.GetFiles("*.obnozo");
            foreach (FileInfo fileinfo in obnozoFiles)
            {
                return fileinfo.FullName;
            }
            return "";
        }


        internal bool RunProcess(string command, string parameters, int timeout, string caller)
        {
            Process OBNOZOProcess = null;
            try
            {
                // The timeout counts polling rounds of about one second each, so 600 allows
                // roughly ten minutes. A value of 0 means no limit.
                if (timeout == 0)
                {
                    timeout = int.MaxValue;
                }
                int waitedTime = 0;

                // A missing executable is turned into a FatalErrorOccured call and a false result
                // by the catch below.
                if (!File.Exists(command))
                {
                    throw new Exception("Executable not found at " + command);
                }

                errorOccured = false;
                errorMessages = "";

                OBNOZOProcess = new Process();
                OBNOZOProcess.StartInfo.Arguments = parameters;
                OBNOZOProcess.StartInfo.FileName = command;
                // This is set only when a caller is given; the child process sees it as the
                // environment variable spcaller.
                if (!string.IsNullOrEmpty(caller))
                    OBNOZOProcess.StartInfo.EnvironmentVariables["spcaller"] = caller;
                // Redirection needs shell execution turned off. Output is read asynchronously, so
                // the child does not block on a full pipe while this thread sleeps.
                OBNOZOProcess.StartInfo.UseShellExecute = false;
                OBNOZOProcess.StartInfo.RedirectStandardOutput = true;
                OBNOZOProcess.StartInfo.RedirectStandardError = true;
                OBNOZOProcess.StartInfo.CreateNoWindow = true;
                OBNOZOProcess.ErrorDataReceived += new DataReceivedEventHandler(build_ErrorDataReceived);
                OBNOZOProcess.OutputDataReceived += new DataReceivedEventHandler(build_OutputDataReceived);
                OBNOZOProcess.EnableRaisingEvents = true;
                OBNOZOProcess.Start();
                // Reading can start only after Start. From then on the line handlers run on pool
                // threads alongside the polling loop.
                OBNOZOProcess.BeginOutputReadLine();
                OBNOZOProcess.BeginErrorReadLine();

                // Exit is polled once a second, so Run blocks the calling thread for the whole
                // analysis.
                while (!OBNOZOProcess.HasExited)
                {
                    Thread.Sleep(1000);
                    waitedTime++;
                    // Kill failures are ignored. The timeout exception becomes a FatalErrorOccured
                    // call and false in the outer catch.
                    if (waitedTime > timeout)
                    {
                        try

                        {
                            OBNOZOProcess.Kill();
                        }
                        catch
                        {
                        }
                        throw new Exception("Timeout of analysis reached.");
                    }

                    // Cancelling kills the process and returns false without raising
                    // FatalErrorOccured.
                    if (Cancelled)
                    {
                        try
                        {
                            OBNOZOProcess.Kill();
                            return false;
                        }
                        catch
                        {

                        }
                    }
                }
                // Only the argument-less wait returns once the redirected output has been read to its end.
                OBNOZOProcess.WaitForExit();

                if (errorOccured)
                {
                    OnFatalErrorOccured(errorMessages);
                    return false;
                }
            }
            catch (Exception exp)
            {
                OnFatalErrorOccured(exp.ToString());
                return false;
            }
            finally
            {
                if (OBNOZOProcess != null)
                    OBNOZOProcess.Dispose();
            }

            // This returns true whenever the process exits before the timeout or a cancellation,
            // whatever its exit code.
            return true;
        }

        void build_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            try
            {

                // Null marks the end of the stream, and empty lines are ignored.
                string data = e.Data;
                if (!string.IsNullOrEmpty(data))
                {
                    // always put on output for debug
                    lock (logLock) this.LogOutput += data + Environment.NewLine;

                    // Each line is parsed twice: first as JSONOutput to read Type, then as the
                    // class for that type. A line with an unknown Type is logged and nothing more.
                    JavaScriptSerializer json_serializer = new JavaScriptSerializer();
                    var output = json_serializer.Deserialize(data, typeof(JSONOutput)) as JSONOutput;
                    string type = output.Type;

                    switch (type)
                    {
                        case JSONOutput.FATALERROR:
                            {
                                this.OnFatalErrorOccured(output.Message);

                                break;

                            }
                        case JSONOutput.STAGE:
                            {
                                JavaScriptSerializer json_serializer_progress = new JavaScriptSerializer();
                                var progress = json_serializer_progress.Deserialize(data, typeof(JSONStatusProgress)) as JSONStatusProgress;
                                // A Stage with Progress above 0 reports progress. A value of 0 or
                                // less is passed on as a plain status message.
                                if (progress.Progress > 0)
                                {
                                    this.OnProgress(progress.Message, progress.Progress);
                                }
                                else
                                {
                                    this.OnStatusMessage(progress.Message);
                                }
                                break;
                            }
                        case JSONOutput.NOTIFICATION:
                            {
                                JavaScriptSerializer json_serializer_notification = new JavaScriptSerializer();
                                var notification = json_serializer_notification.Deserialize(data, typeof(JSONNotification)) as JSONNotification;
                                switch (notification.Kind)
                                {
                                    // Only Rule notifications are counted by severity, and a
                                    // severity string not listed here counts nothing.
                                    case "Rule":
                                        {
                                            // only rules have severity
                                            switch (notification.Severity)
                                            {
                                                case "CriticalError":
                                                    NumberOfCriticalErrors++;
                                                    break;
                                                case "Error":
                                                    NumberOfErrors++;
                                                    break;
                                                case "CriticalWarning":
                                                    NumberOfCriticalWarnings++;
                                                    break;
                                                case "Warning":
                                                    NumberOfWarnings++;
                                                    break;
                                            }
                                            break;
                                        }
                                    case "Metric":
                                        NumberOfMetrics++;
                                        break;
                                    case "Inventory":
                                        NumberOfInventories++;
                                        break;
                                    case "Dependency":
                                        NumberOfDependencies++;
                                        break;
                                }
                                // This is raised for every notification, including kinds that are
                                // not counted above.
                                this.OnNotification(notification.Kind, notification.Message, notification.Severity, notification.Category, notification.WSPRelativeLocation);

                                break;
                            }
                        case JSONOutput.PACKAGESTATUS:
                            {
                                // The Kind, PackageName, Message and Progress fields are passed on
                                // unchanged.
                                JavaScriptSerializer json_serializer_PackageStatus = new JavaScriptSerializer();
                                var status = json_serializer_PackageStatus.Deserialize(data, typeof(JSONPackageStatus)) as JSONPackageStatus;
                                this.OnPackageStatusChanged(status.Kind, status.PackageName,status.Message, status.Progress);
                                break;
                            }

                    }

                }
            }
            catch (Exception exp)
            {
                // Lines that are not valid JSON end up here. The line itself is already in
                // LogOutput, and processing continues with the next line.
                lock (logLock) this.LogOutput += exp.Message + Environment.NewLine;
            }
        }

        private void OnPackageStatusChanged(string kind, string packageName, string message, int progress)
        {
            if (this.PackageStatusChanged != null)
                this.PackageStatusChanged(kind, packageName, message, progress);
        }

        /// <summary>
        /// Standard error lines are logged and passed on as status messages; they do not fail the
        /// run.
        /// </summary>
        void build_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {

            string data = e.Data;
            if (!string.IsNullOrEmpty(data))
            {
                // always put on output for debug
                lock (logLock) this.LogOutput += data + Environment.NewLine;
                this.OnStatusMessage(data);
            }
        }

        private static string GetExecutable(OBNOZOCommonTool executable)
        {
            return Registration.GetPathToExe(executable);
        }

        /// <summary>
        /// The counts come from streamed notifications, not from the XML result file, and keep
        /// their values from the most recent run.
        /// </summary>
        public OBNOZOCommonSummary GetSummaryFromOutput()
        {
            return new OBNOZOCommonSummary()
            {
                CriticalErrors = this.NumberOfCriticalErrors,
                Errors = this.NumberOfErrors,
                CriticalWarnings = this.NumberOfCriticalWarnings,
                Warnings = this.NumberOfWarnings,
                Metrics = NumberOfMetrics,
                Inventories = NumberOfInventories,
                Dependencies = NumberOfDependencies
            };
        }
        #endregion
    }
}
