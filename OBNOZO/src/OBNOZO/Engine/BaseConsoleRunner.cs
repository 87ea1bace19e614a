/*
 * Static reporting helpers for console runs. Each helper sends a result, error or status message
 * to ConsoleLogger, and the error paths also record a process exit code in one static field. The
 * code is 0 or 1 after an analysis, 2 after invalid arguments and 3 after an exception, and
 * whichever setter runs last wins. Being static, the field exists once per application domain, so
 * ExitCode must be read in the domain where the reports were made.
 */
using System;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Engine;
using OBNOZO.Engine.ArgumentValidation;
using OBNOZO.Engine.Ebc;

namespace OBNOZO.Engine
{
    [Serializable]
    public class BaseConsoleRunner: MarshalByRefObject
    {
        private static int exitCode;
        
        public static int ExitCode
        {
            get { return exitCode; }
        }

        /// <summary>
        /// The exit code of this instance's domain, so that a caller in another domain can read it
        /// through the instance.
        /// </summary>
        public int DomainExitCode
        {
            get { return exitCode; }
        }
        
        #region private static functions

        internal static void SetExitCode(int result)
        {
            exitCode = result;
        }
        
        internal static void LogText(string message)
        {
        }

        internal static void ReportAnalysis(IAnalysisReport report)
        {
            // Exception summaries are only printed. They do not feed the exit code, which depends
            // only on the report's notifications: for example, two warnings and one error give 1.
            if (report.Exceptions.Any())
            {
                foreach (ExecutionSummary summary in report.Exceptions)
                {
                    string exceptionMessage = summary.Exception.Message;
                    // When a summary has no visitor, the summary's own type name labels the
                    // message instead.
                    string message = $"{(summary.Visitor != null ? summary.Visitor.GetVisitorMetadata().Name : summary.GetType().Name)}: {exceptionMessage}";
                    ConsoleLogger.LogMessage("Exception", message);
                }
            }

            //result is 1 if 1 or more notifications are errors/exceptions
            SetExitCode(report.Any(notification => notification.Severity == Severity.CriticalError || notification.Severity == Severity.Error) ? 1 : 0);
        }

        internal static void ReportValidationErrors(ValidationErrorCollection validationErrorCollection)
        {
            // All messages go out as one line joined with HTML line breaks; for example, two
            // errors give "a<br />b".
            ConsoleLogger.LogMessage("Invalid Arguments", String.Join("<br />", validationErrorCollection.Select(n => n.Message)));
            SetExitCode(2);
        }



        internal static void ReportException(Exception ex)
        {
            ConsoleLogger.LogException(ex);
            SetExitCode(3);
        }

        internal static void ReportStatus(ExecutionStatusMessage message)
        {
            ConsoleLogger.LogProgress(message.Type, message.Message, message.Progress);
        }
        
        internal static void LogInfo(string message)
        {
            ConsoleLogger.LogStatusWithType("Processing TIME", message);
        }

        internal static void ReportNotification(Notification notification)
        {
            ConsoleLogger.LogNotification(notification);
        }

        #endregion

        #region Window Mode
        internal static bool IsHelpArgument()
        {
            // True when the process name matches one of five known names, ignoring case. Any other
            // process name gives false.
            string fileName = EnvironmentInfo.GetProcessName();

            if (fileName.Equals(OBNOZO.Engine.Constants.EBASE_EXE, StringComparison.InvariantCultureIgnoreCase)) return true;
			if (fileName.Equals(OBNOZO.Engine.Constants.OBNOZO_EBASE_EXE, StringComparison.InvariantCultureIgnoreCase)) return true;
			if (fileName.Equals(OBNOZO.Engine.Constants.OBNOZO_EXE, StringComparison.InvariantCultureIgnoreCase)) return true;
			if (fileName.Equals(OBNOZO.Engine.Constants.ENGINE_DLL, StringComparison.InvariantCultureIgnoreCase)) return true;
			if (fileName.Equals(OBNOZO.Engine.Constants.OBNOZO_ENGINE_DLL, StringComparison.InvariantCultureIgnoreCase)) return true;
            return false;
        }


        #endregion
    }
}
