/*
 * A dependency category with the number of dependency notifications it holds. The attributes name
 * its XML element DependencyCategory.
 */
using System.Xml.Serialization;

namespace OBNOZO.Engine.PortableSerializer
{
    [XmlTypeAttribute("DependencyCategory")]
    [XmlRoot("DependencyCategory")]
    public class SerializedDependencyCategory : SerializedCategory
    {
        #region Properties

        public int NumberOfDependencies { get; set; }

        #endregion
    }
}
