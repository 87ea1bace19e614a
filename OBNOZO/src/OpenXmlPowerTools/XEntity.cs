/*
 * Text node whose value is written as an entity reference, so nbsp is written as &nbsp; rather
 * than escaped text.
 */
#pragma warning disable 1591

namespace OpenXmlPowerTools
{
    using System.Xml;
    using System.Xml.Linq;

    public class XEntity : XText
    {
        public XEntity(string value)
            : base(value)
        {
        }

        public override void WriteTo(XmlWriter writer)
        {
            writer.WriteEntityRef(this.Value);
        }
    }
}
