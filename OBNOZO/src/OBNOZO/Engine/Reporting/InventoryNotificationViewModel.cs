/*
 * Presents an inventory notification's field names and values to reports, both as stored and after
 * XmlTextSanitizer.Sanitize, with the exact values True and False shown as Yes and No.
 */
using System.Linq;
using OBNOZO.Sdk;
using System.Xml.Serialization;

namespace OBNOZO.Engine.Reporting
{
    public class InventoryNotificationViewModel : NotificationViewModel
    {
        #region Constructors

        /// <summary>
        /// Any Notification is accepted, but every property except ShortName casts it to
        /// InventoryNotification and throws for other types.
        /// </summary>
        public InventoryNotificationViewModel(Notification notification) 
            :base(notification)
        {
        }

        #endregion Constructors

        /// <summary>
        /// Null when the notification is not an InventoryNotification or its VisitorMetadata is not
        /// InventoryMetadata.
        /// </summary>
        public string ShortName => (((notification as InventoryNotification)?.VisitorMetadata) as InventoryMetadata)?.Name;

        public string[] InventoryFields => ((InventoryNotification)notification).InventoryFields;

        /// <summary>
        /// The match is exact and case-sensitive: "True" becomes "Yes", but "true" stays as given.
        /// All other values pass through unchanged.
        /// </summary>
        public string[] InventoryValues => ((InventoryNotification) notification).InventoryValues.Select(x =>
                {
                    if (x == "False")
                        return "No";

                    if (x == "True")
                        return "Yes";

                    return x;
                }).ToArray();

        public string[] HTMLSafeInventoryFields => ((InventoryNotification)notification).InventoryFields
                .Select(v => XmlTextSanitizer.Sanitize(v))
                .ToArray();

        /// <summary>
        /// The Yes/No mapping runs before sanitizing, so the sanitizer sees the display texts.
        /// </summary>
        public string[] HTMLSafeInventoryValues => ((InventoryNotification) notification).InventoryValues
                                                            .Select(x =>
                                                            {
                                                                if (x == "False")
                                                                    return "No";

                                                                if (x == "True")
                                                                    return "Yes";

                                                                return x;
                                                            })
                                                            .Select(v => XmlTextSanitizer.Sanitize(v))
                                                            .ToArray();
    }
}
