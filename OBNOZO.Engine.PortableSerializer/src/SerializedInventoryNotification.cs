/*
 * One inventory entry: the names of its fields and their values, in the same order, and the
 * visitor's short name. The attributes name its XML element InventoryNotification.
 */
using System.Xml.Serialization;

namespace OBNOZO.Engine.PortableSerializer
{
    [XmlTypeAttribute("InventoryNotification")]
    [XmlRoot("InventoryNotification")]
    public class SerializedInventoryNotification : SerializedNotification
    {
        #region Properties

        public string[] InventoryFields { get; set; }
        public string[] InventoryValues { get; set; }
        public string ShortName { get; set; }

        #endregion
    }
}
