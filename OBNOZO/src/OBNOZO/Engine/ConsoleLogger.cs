/*
 * Writes status, progress, summary, notification and package records to standard output as
 * single-line JSON objects, one per WriteLine call, so a reading process can parse the stream line
 * by line. Each method fills one of the JSON record types, sets its Type discriminator (the
 * JSONOutput names that OBNOZORunner reads) and serializes it through ToJSON.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Common;
using System.Web.Script.Serialization;

namespace OBNOZO.Engine
{
	/// <summary>
	/// Standard logger for console output.
	/// This class uses the <see cref="System.Console"/> to log the different lines when run by console.
	/// </summary>
	public static class ConsoleLogger
	{
        #region Standard

        /// <summary>
        /// Only the exception's Message is written; its type and stack trace are not part of the
        /// record.
        /// </summary>
        internal static void LogException(Exception error)
        {
            var status = new JSONStatus();
            status.Type = JSONOutput.FATALERROR;
            status.Message = error.Message;
            System.Console.WriteLine(ToJSON(status));
        }

        internal static void LogMessage(string type, string message)
        {
            var status = new JSONStatus();
            status.Type = JSONOutput.STAGE;
            status.Message = message;
            System.Console.WriteLine(ToJSON(status));
        }

        /// <summary>
        /// Counts are written as given, and the duration is written exactly as the caller formatted
        /// it because the field is a string.
        /// </summary>
        internal static void LogSummary(int criticalErrors, int errors, int criticalWarnings, int warnings, int information, string durationInSeconds, int exceptions)
        {
            var summary = new JSONSummary();
            summary.Type = "SUMMARY";
            summary.CriticalErrors = criticalErrors;
            summary.Errors = errors;
            summary.CriticalWarnings = criticalWarnings;
            summary.Warnings = warnings;
            summary.Information = information;
            summary.Duration = durationInSeconds;
            summary.Exceptions = exceptions;

            System.Console.WriteLine(ToJSON(summary));
        }

        /// <summary>
        /// A positive progress produces a record with a Progress field. Zero or a negative value
        /// produces a plain status record without one, so progress 0 with "Loading" yields only
        /// Type Stage and Message "Loading".
        /// </summary>
        internal static void LogProgress(string type, string message, int progress)
        {
            if (progress > 0)
            {
                var status = new JSONStatusProgress();
                status.Type = JSONOutput.STAGE;
                status.Message = message;
                status.Progress = progress;

                System.Console.WriteLine(ToJSON(status));
            }
            else
            {
                var status = new JSONStatus();
                status.Type = JSONOutput.STAGE;
                status.Message = message;

                System.Console.WriteLine(ToJSON(status));
            }
        }

        /// <summary>
        /// The only status writer whose Type comes from the caller rather than being fixed.
        /// </summary>
        internal static void LogStatusWithType(string type, string message)
        {
            var status = new JSONStatus();
            status.Type = type;
            status.Message = message;

            System.Console.WriteLine(ToJSON(status));
        }


        /// <summary>
        /// Outputs a notification to the console
        /// </summary>
        internal static void LogNotification(Notification notification)
        {
			// The kind is the runtime type name without "Notification", so a RuleNotification
			// reports Kind "Rule". VisitorMetadata and ElementSummary are dereferenced without
			// checks, so both must be set.
			string notificationType = notification.GetType().Name.Replace("Notification", string.Empty);
            var status = new JSONNotification();
            status.Type = JSONOutput.NOTIFICATION;
            status.Kind = notificationType;
            status.Message = notification.Message;
            status.Name = notification.VisitorMetadata.Name;
            status.CheckId = notification.VisitorMetadata.CheckId;
            status.Severity = notification.Severity.ToString();
            status.LineNumber = notification.ElementSummary.LineNumber;
            status.WSPRelativeLocation = notification.ElementSummary.WspRelativeFilename;
            status.Category = notification.VisitorMetadata.VisitorGroup.GetVisitorGroupMetadata().Category;
            status.ProjectUniqueName = notification.ElementSummary.PackageName;

            System.Console.WriteLine(ToJSON(status));
        }

        /// <summary>
        /// Creates a serializer per call and raises MaxJsonLength to its maximum, so large payloads
        /// are not rejected by the default length limit.
        /// </summary>
        public static string ToJSON(object obj)
        {
            JavaScriptSerializer js = new JavaScriptSerializer();
            js.MaxJsonLength = Int32.MaxValue;
            return js.Serialize(obj);
        }

        #endregion

        #region Package Processin

        internal static void LogPackageStatus(string packageType, string packageName, string packageRootUrl, int progress)
        {
            var status = new JSONPackageStatus();
            status.Type = JSONOutput.PACKAGESTATUS;
            status.Kind = packageType;
            status.PackageName = packageName;
            status.PackageType = packageRootUrl;
            // The message joins root URL and package name with " >> ", for example "root >> pkg".
            status.Message = packageRootUrl + " >> " + packageName;
            status.Progress = progress;
            System.Console.WriteLine(ToJSON(status));
        }        

        #endregion
	}
}
