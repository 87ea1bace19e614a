/*
 * One metric value: the number measured, whether it is an aggregate and how it was aggregated, and
 * its unit, the last two as the names of their SDK enum values. MetricResult is the number under
 * the name the benchmark reads. The attributes name its XML element MetricNotification.
 */
using System.Xml.Serialization;

namespace OBNOZO.Engine.PortableSerializer
{
    [XmlTypeAttribute("MetricNotification")]
    [XmlRoot("MetricNotification")]
    public class SerializedMetricNotification : SerializedNotification
    {
        #region Properties

        public int Number { get; set; }
        public bool IsAggregated { get; set; }
        public string Aggregation { get; set; }
        public string Unit { get; set; }

        [XmlIgnore]
        public int MetricResult
        {
            get { return this.Number; }
        }

        #endregion
    }
}
