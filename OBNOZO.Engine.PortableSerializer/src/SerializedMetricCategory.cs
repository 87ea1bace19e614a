/*
 * A metric category with the number of metric notifications it holds. The attributes name its XML
 * element MetricCategory.
 */
using System.Xml.Serialization;

namespace OBNOZO.Engine.PortableSerializer
{
    [XmlTypeAttribute("MetricCategory")]
    [XmlRoot("MetricCategory")]
    public class SerializedMetricCategory : SerializedCategory
    {
        #region Properties

        public int NumberOfMetrics { get; set; }

        #endregion
    }
}
