/*
 * Exposes a serialized metric notification's number, aggregation, aggregation flag and unit for
 * reports. It keeps its own typed reference to the notification to read these values, and also
 * hands the notification to the base view model.
 */
using OBNOZO.Engine.PortableSerializer;

namespace OBNOZO.Reports.Engine
{
    public class MetricNotificationViewModel : NotificationViewModel
    {
        private SerializedMetricNotification _notification;

        public MetricNotificationViewModel(SerializedMetricNotification notification, SerializedMetricVisitor visitor)
            : base(notification,visitor)
        {
            this._notification = notification;
        }

        public int Number
        {
            get { return this._notification.Number; }
        }

        public string Aggregation
        {
            get { return this._notification.Aggregation; }
        }

        public bool IsAggregated
        {
            get { return this._notification.IsAggregated; }
        }

        public string Unit
        {
            get { return this._notification.Unit; }
        }
    }
}
