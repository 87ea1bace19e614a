/*
 * The inventory kind of visitor. Its parameterless constructor, which XmlSerializer needs to create
 * instances, fixes VisitorType to "Inventory". The attributes name its XML element
 * InventoryVisitor.
 */
using System.Xml.Serialization;

namespace OBNOZO.Engine.PortableSerializer
{
    [XmlTypeAttribute("InventoryVisitor")]
    [XmlRoot("InventoryVisitor")]
    public class SerializedInventoryVisitor : SerializedVisitor
    {
        #region Constructors

        public SerializedInventoryVisitor()
            : base("Inventory")
        {
        }

        #endregion
    }
}
