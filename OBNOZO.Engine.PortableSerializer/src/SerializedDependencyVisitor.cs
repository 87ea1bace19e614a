/*
 * The dependency kind of visitor. Its parameterless constructor, which XmlSerializer needs to
 * create instances, fixes VisitorType to "Dependency". The attributes name its XML element
 * DependencyVisitor.
 */
using System.Xml.Serialization;

namespace OBNOZO.Engine.PortableSerializer
{
    [XmlTypeAttribute("DependencyVisitor")]
    [XmlRoot("DependencyVisitor")]
    public class SerializedDependencyVisitor : SerializedVisitor
    {
        #region Constructors

        public SerializedDependencyVisitor()
            : base("Dependency")
        {
        }

        #endregion
    }
}
