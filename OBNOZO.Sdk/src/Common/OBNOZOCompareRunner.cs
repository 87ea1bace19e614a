/*
 * Runs the external compare executable as a hidden child process and passes its output on through
 * two delegate callbacks. Run picks a temporary output folder when none is given, builds a quoted
 * command line and hands off to RunProcess. RunProcess polls once a second until the process
 * exits, times out or is cancelled. The stdout handler and RunProcess share two fields: a marker
 * line switches the handler from forwarding lines to collecting them, and RunProcess turns the
 * collected text into a fatal error. Any failure makes Run return null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Xml;

namespace OBNOZO.Sdk.Common
{
    public class OBNOZOCompareRunner
    {
        /// <summary>
        /// RunProcess polls this each second; setting it true kills the process and makes the run
        /// return false without raising a fatal error.
        /// </summary>
        public bool Cancelled { get; set; }

        private void OnOutputGenerated(string e)
        {
            if (OutputGenerated != null)
                OutputGenerated(e);
        }

        private void OnFatalErrorOccured(string e)
        {
            if (FatalErrorOccured != null)
                FatalErrorOccured(e);
        }

        /// <summary>
        /// These are plain delegate fields, so assigning one replaces earlier handlers;
        /// OutputGenerated is invoked on thread-pool threads from the process data handlers.
        /// </summary>
        public Action<string> OutputGenerated;
        public Action<string> FatalErrorOccured;
        /// <summary>
        /// The stdout handler sets and fills these; RunProcess resets them before each start and
        /// reads them after exit.
        /// </summary>
        private bool errorOccured = false;
        private string errorMessages = "";

        /// <summary>
        /// Runs with no time limit, since the polling counter can never exceed int.MaxValue.
        /// </summary>
        public OBNOZOCommonAnalysisResult Run(string input, string tempDirectory, string output, string verbosity, string logfile)
        {
            var command = GetExecutable(OBNOZOCommonTool.OBNOZOCompare);
            return Run(command, input, tempDirectory, output, verbosity, logfile, int.MaxValue);
        }


        /// <summary>
        /// timeout counts one-second polls, and 0 means unlimited; the result is null when
        /// RunProcess reports failure.
        /// </summary>
        public OBNOZOCommonAnalysisResult Run(string command, string input, string tempDirectory, string output, string verbosity, string logfile, int timeout = int.MaxValue)
        {
            if (string.IsNullOrEmpty(output))
            {
                // Six GUID characters make a per-run folder such as
                // %TEMP%\3f2a9c\SPCopTemp\OBNOZOOutput, so the -o switch below is then always
                // added.
                var id = Guid.NewGuid().ToString().Substring(0, 6);
                var outputDirectory = Path.Combine(Path.GetTempPath(), Path.Combine(id, "SPCopTemp"));
                Directory.CreateDirectory(outputDirectory);
                output = Path.Combine(outputDirectory, "OBNOZOOutput");
                Directory.CreateDirectory(output);
            }

            // Command Generation
            var parameters = " -i " + QuoteArgument(input);
            // Only non-empty settings become switches; -i is always passed, and a null input
            // becomes an empty quoted argument.
            if (!string.IsNullOrEmpty(tempDirectory))
            {
                parameters += " -t " + QuoteArgument(tempDirectory);
            }
            if (!string.IsNullOrEmpty(output))
            {
                parameters += " -o " + QuoteArgument(output);
            }
            if (!string.IsNullOrEmpty(logfile))
            {
                parameters += " -l " + QuoteArgument(logfile);
            }

            if (!string.IsNullOrEmpty(verbosity))
            {
                parameters += " -v " + QuoteArgument(verbosity);
            }

            var result = RunProcess(command, parameters, timeout);
            if (result)
            {
                return ReadResults(output);
            }
            return null;
        }

        /// <summary>
        /// Quotes one argument by the Windows command-line convention: backslashes stay literal
        /// unless they precede a quote, so only those runs are doubled. Example: C:\out\ becomes
        /// "C:\out\\" and a"b becomes "a\"b".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            var builder = new StringBuilder("\"");
            var backslashes = 0;
            foreach (var character in value ?? string.Empty)
            {
                if (character == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (character == '"')
                {
                    // n backslashes before a quote become 2n+1: doubled, plus one that escapes the
                    // quote.
                    builder.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    builder.Append('\\', backslashes);
                }
                backslashes = 0;
                builder.Append(character);
            }
            // Doubled so that the closing quote is not escaped.
            builder.Append('\\', backslashes * 2);
            builder.Append('"');
            return builder.ToString();
        }

        private OBNOZOCommonAnalysisResult ReadResults(string output)
        {
            var result = new OBNOZOCommonAnalysisResult();
            return result;
        }

        private List<OBNOZOCommonException> GetExceptionsFromFolder(string output)
        {
            var result = new List<OBNOZOCommonException>();
            return result;
        }

        private List<OBNOZOCommonException> ReadExceptionsFromXmlOutputFile(string output)
        {
            var results = new List<OBNOZOCommonException>();
            var doc = new XmlDocument();
            doc.Load(output);
            foreach (XmlNode exceptionNode in doc.SelectNodes("//Exception"))
            {
                var exception = new OBNOZOCommonException();
                exception.Message = exceptionNode.SelectSingleNode(".//Message").InnerText;
                exception.Stacktrace = exceptionNode.SelectSingleNode(".//Stacktrace").InnerText;
                results.Add(exception);
            }
            return results;
        }

        private List<OBNOZOCommonViolation> GetViolationsFromFolder(string output)
        {
            var result = new List<OBNOZOCommonViolation>();
            return result;
        }

        private DirectoryInfo GetDirectoryWithOutputs(string output)
        {
            if (Directory.Exists(output))
            {
                return new DirectoryInfo(output);
            }
            return new FileInfo(output).Directory;
        }

        /// <summary>
        /// Returns true only when the process exits by itself and no marker line was seen; a
        /// missing file, a timeout or an exception goes to FatalErrorOccured and returns false.
        /// </summary>
        internal bool RunProcess(string command, string parameters, int timeout)
        {
            Process build = null;
            try
            {
                if (timeout == 0)
                {
                    timeout = int.MaxValue;
                }
                var waited = 0;


                build = new Process();
                if (!File.Exists(command))
                {
                    throw new Exception("Executable not found at " + command);
                }
                errorOccured = false;
                errorMessages = "";
                build.StartInfo.Arguments = parameters;

                build.StartInfo.FileName = command;
                // Stream redirection requires UseShellExecute to be false, and the line handlers
                // depend on that redirection.
                build.StartInfo.UseShellExecute = false;
                build.StartInfo.RedirectStandardOutput = true;
                build.StartInfo.RedirectStandardError = true;
                build.StartInfo.CreateNoWindow = true;

                build.ErrorDataReceived += build_ErrorDataReceived;
                build.OutputDataReceived += build_OutputDataReceived;
                build.EnableRaisingEvents = true;

                build.Start();
                build.BeginOutputReadLine();
                build.BeginErrorReadLine();

                while (!build.HasExited)
                {
                    // Each pass takes one second, so a timeout of 30 kills the process on the 31st
                    // poll.
                    Thread.Sleep(1000);
                    waited++;
                    if (waited > timeout)
                    {
                        try
                        {
                            build.Kill();
                        }
                        catch
                        {
                            //Continue
                        }
                        throw new Exception("Timeout of analysis reached.");
                    }
                    // If Kill throws, polling continues and the kill is tried again on the next
                    // pass.
                    if (Cancelled)
                    {
                        try
                        {
                            build.Kill();
                            return false;
                        }
                        catch
                        {
                            //Continue
                        }
                    }
                }

                // Waits until the redirected output has been fully read by the handlers.
                build.WaitForExit();

                if (errorOccured)
                {
                    OnFatalErrorOccured(errorMessages);
                    return false;
                }


            }
            catch (Exception ex)
            {
                OnFatalErrorOccured(ex.ToString());
                return false;
            }
            finally
            {
                if (build != null)
                {
                    build.Dispose();
                }
            }
            return true;
        }

        /// <summary>
        /// Ignores null or empty lines. A line containing oops in any letter case is dropped and
        /// starts error mode; after that, stdout lines are joined with newlines into errorMessages
        /// instead of being forwarded. For example, lines A, Oops!, B, C forward A and collect B
        /// and C.
        /// </summary>
        private void build_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            var message = e.Data;
            if (!string.IsNullOrEmpty(message))
            {
                if (message.ToLower().Contains("oops"))
                {
                    errorOccured = true;
                    return;
                }
                if (errorOccured)
                {
                    if (!string.IsNullOrEmpty(errorMessages))
                    {
                        errorMessages += Environment.NewLine;
                    }
                    errorMessages += e.Data;
                    return;
                }
                else
                {
                    OnOutputGenerated(e.Data);
                }
            }
        }

        /// <summary>
        /// Stderr lines are forwarded without a check, so handlers may receive null or empty
        /// strings.
        /// </summary>
        private void build_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            OnOutputGenerated(e.Data);
        }

        /// <summary>
        /// RunProcess checks that the returned path exists before starting.
        /// </summary>
        private static string GetExecutable(OBNOZOCommonTool executable)
        {
            return Registration.GetPathToExe(executable);
        }
    }
}
