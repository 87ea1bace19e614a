/*
 * A link with a display title, attached to visitors through their ExternalLinks array. LinkText
 * and Label are the same title under the names its writer and the reports use.
 */
using System.Xml.Serialization;

namespace OBNOZO.Engine.PortableSerializer
{
    public class SerializedExternalLink
    {
        public string Url { get; set; }
        public string Title { get; set; }

        [XmlIgnore]
        public string LinkText
        {
            get { return this.Title; }
            set { this.Title = value; }
        }

        [XmlIgnore]
        public string Label
        {
            get { return this.Title; }
        }
    }
}
