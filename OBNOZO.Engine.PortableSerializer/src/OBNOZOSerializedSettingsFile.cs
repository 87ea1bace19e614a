/*
 * Plain data describing one settings file: user token, display name, file name and full path,
 * description, and its creation date kept as text.
 */
using System.Xml.Serialization;

namespace OBNOZO.Engine.PortableSerializer
{
    public class OBNOZOSerializedSettingsFile
    {
        public string UserToken;
        public string DisplayName;
        public string Filename;
        public string Fullname;
        public string Description;
        public string DateCreated;
    }
}
