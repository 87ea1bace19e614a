/*
 * Formats a one-line text for a notification from its check id and message, plus the file when the
 * element summary has a hive-relative file name.
 */
using System.Text;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Sdk
{
    /// <summary>
    /// Extension methods on <see cref="Notification"/>
    /// </summary>
    public static class NotificationExtensions
    {
        /// <summary>
        /// Returns a summary of the <see cref="Notification"/>
        /// </summary>
        public static string ToShortSummary(this Notification notification)
        {
            Contract.RequiresArgumentNonNull(() => notification, notification);

            var sb = new StringBuilder();
            // For example, CheckId C1, message Bad name and file Features\F1\Elements.xml give
            // "C1: Bad name in file Features\F1\Elements.xml". With no file name, the text stops
            // after the message.
            sb.AppendFormat("{0}: {1}", notification.VisitorMetadata.CheckId, notification.Message);

            if (!string.IsNullOrEmpty(notification.ElementSummary.HiveRelativeFilename))
            {
                sb.AppendFormat(" in file {0}", notification.ElementSummary.HiveRelativeFilename);
            }

            return sb.ToString();
        }
    }
}
