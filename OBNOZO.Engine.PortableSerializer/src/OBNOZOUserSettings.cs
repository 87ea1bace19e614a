/*
 * Stores user settings as key and value pairs, with single strings in UserSettings and string
 * arrays in UserSettingLists. The constructor creates both lists empty so callers can add at once.
 * The lists permit duplicate keys, and nothing here picks between them.
 */
using System.Collections.Generic;

namespace OBNOZO.Engine.PortableSerializer
{
    public class OBNOZOLocalStorageData
    {
        public OBNOZOLocalStorageData()
        {
            this.UserSettings = new List<OBNOZOUserSetting>();
            this.UserSettingLists = new List<OBNOZOUserSettingArray>();
        }
        public List<OBNOZOUserSetting> UserSettings { get;set;}
        public List<OBNOZOUserSettingArray> UserSettingLists { get; set; }
    }

    public class OBNOZOUserSetting
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    public class OBNOZOUserSettingArray
    {
        public string Key { get; set; }
        public string[] Value { get; set; }
    }
}
