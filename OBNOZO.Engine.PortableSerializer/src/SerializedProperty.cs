/*
 * A named value attached to a tree node or a notification, with its type name and whether it
 * describes a dependency. Notifications fill only Name and Value. ValueIsReliable is the dependency
 * flag under the name the dependency diagram reads: only a dependency provider's display
 * properties are shown there.
 */
using System.Xml.Serialization;

namespace OBNOZO.Engine.PortableSerializer
{
    public class SerializedProperty
    {
        #region Properties

        public string Name { get; set; }
        public string Type { get; set; }
        public string Value { get; set; }
        public bool IsDependencyProperty { get; set; }

        [XmlIgnore]
        public bool ValueIsReliable
        {
            get { return this.IsDependencyProperty; }
        }

        #endregion
    }
}
