/*
 * The metric kind of visitor. Its parameterless constructor, which XmlSerializer needs to create
 * instances, fixes VisitorType to "Metric". The attributes name its XML element MetricVisitor.
 */
using System.Xml.Serialization;

namespace OBNOZO.Engine.PortableSerializer
{
    [XmlTypeAttribute("MetricVisitor")]
    [XmlRoot("MetricVisitor")]
    public class SerializedMetricVisitor : SerializedVisitor
    {
        #region Constructors

        public SerializedMetricVisitor()
            : base("Metric")
        {
        }

        #endregion
    }
}
