/*
 * Wraps a serialized inventory notification for report rendering. It exposes the notification's
 * field names and values, plus HTML-escaped versions made through ReportHelper.MakeHTMLSafe.
 * Values prefixed with "text:" are additionally wrapped in a coloured span.
 */
using System;
using OBNOZO.Engine.PortableSerializer;
using System.Web.UI;
using System.Linq;
using OBNOZO.Sdk.Reports;

namespace OBNOZO.Reports.Engine
{
    public class InventoryNotificationViewModel : NotificationViewModel
    {
        private SerializedInventoryNotification _notification;

        public InventoryNotificationViewModel(SerializedInventoryNotification notification, SerializedInventoryVisitor visitor)
            : base(notification,visitor)
        {
            this._notification = notification;
        }

        //obnozo-stuff
        public string[] InventoryFields
        {
            get { return _notification.InventoryFields; }
        }

        public string[] InventoryValues
        {
            // Returns a fresh array on every call, so callers can change it without touching the
            // notification's own array.
            get { return _notification.InventoryValues.Select(i => i).ToArray(); }
        }

        //other stuff
        public string[] HTMLSafeInventoryFields
        {
            get { return InventoryFields.Select(i => ReportHelper.MakeHTMLSafe(i)).ToArray(); }
        }

        public string[] HTMLSafeInventoryValues
        {
            get
            {
                return InventoryValues.Select(i => i).Select(i => HTMLSafeValue(i)).ToArray();
            }
        }

        private string HTMLSafeValue(string value)
        {
            // A null value throws here. The "text:" prefix is kept in the escaped output; it is
            // not stripped.
            if (value.StartsWith("text:"))
            {
                return "<span style=\"color:#CD0074\">" + ReportHelper.MakeHTMLSafe(value) + "</span>";
            }
            return ReportHelper.MakeHTMLSafe(value);
        }
    }
}
