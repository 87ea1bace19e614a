/*
 * An inventory category with the number of inventory notifications it holds. The attributes name
 * its XML element InventoryCategory.
 */
using System.Xml.Serialization;

namespace OBNOZO.Engine.PortableSerializer
{
    [XmlTypeAttribute("InventoryCategory")]
    [XmlRoot("InventoryCategory")]
    public class SerializedInventoryCategory : SerializedCategory
    {
        #region Properties

        public int NumberOfInventories { get; set; }

        #endregion
    }
}
