/*
 * Holds one status message; the attributes make XmlSerializer read and write it as an element
 * named StatusMessage.
 */
using System.Xml.Serialization;

namespace OBNOZO.Engine.PortableSerializer
{
    [XmlTypeAttribute("StatusMessage")]
    [XmlRoot("StatusMessage")]
    public class SerializedStatusMessage
    {
        public string Message { get; set; }
    }
}
