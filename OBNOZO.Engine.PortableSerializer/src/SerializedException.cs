/*
 * One exception raised while a visitor ran: its message and stack trace, each with one level of
 * inner exception appended, and the visitor's analyzer, check ID, full name and kind of analysis.
 * RuleCheckId is the check ID under the name the report filters read. The attributes name its XML
 * element Exception.
 */
using System.Xml.Serialization;

namespace OBNOZO.Engine.PortableSerializer
{
    [XmlTypeAttribute("Exception")]
    [XmlRoot("Exception")]
    public class SerializedException
    {
        #region Properties

        public string Message { get; set; }
        public string StackTrace { get; set; }
        public string VisitorAnalyzer { get; set; }
        public string VisitorId { get; set; }
        public string VisitorName { get; set; }
        public string VisitorType { get; set; }

        [XmlIgnore]
        public string RuleCheckId
        {
            get { return this.VisitorId; }
        }

        #endregion
    }
}
