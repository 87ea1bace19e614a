/*
 * Presents a metric notification's number and aggregation flag, plus the aggregation, unit and
 * short name from its MetricMetadata.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using System.Xml.Serialization;

namespace OBNOZO.Engine.Reporting
{
    public class MetricNotificationViewModel : NotificationViewModel
    {
        public MetricNotificationViewModel(MetricNotification notification)
            : base(notification)
        {
        }

        /// <summary>
        /// Only Number tolerates another notification type, giving 0. The other properties cast and
        /// throw, and the last three also need VisitorMetadata to be MetricMetadata.
        /// </summary>
        public int Number => (this.notification as MetricNotification)?.Number ?? 0;

        public bool IsAggregated => ((MetricNotification)this.notification).IsAggregated;

        public MetricAggregation Aggregation => ((MetricMetadata)((MetricNotification)this.notification).VisitorMetadata).Aggregation;

        public MetricUnit Unit => ((MetricMetadata)((MetricNotification)this.notification).VisitorMetadata).Unit;

        public string ShortName => ((MetricMetadata)((MetricNotification)this.notification).VisitorMetadata).ShortName;
        
    }
}
