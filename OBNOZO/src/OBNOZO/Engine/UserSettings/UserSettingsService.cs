/*
 * Persists user settings as XML in cache.xml under a per-user local application data folder. Every
 * public method runs a full cycle: LoadSettings deserializes the file or creates an empty store,
 * the method edits it, and SaveSettings rewrites the whole file. Nothing is kept in memory between
 * calls. Scalar values and string arrays sit in separate lists, so one key can exist in both;
 * DeleteSetting clears it from both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Engine.PortableSerializer;
using System.IO;

namespace OBNOZO.Engine.UserSettings
{
    public class UserSettingsService
    {
        /// <summary>
        /// Never returns a store with null lists. XmlSerializer reports malformed XML as
        /// InvalidOperationException; in that case the file is deleted and an empty store is
        /// returned. Any other read failure returns null.
        /// </summary>
        private static OBNOZOLocalStorageData LoadSettings()
        {
            OBNOZOLocalStorageData result = null;
            var fileName = GetDataFileName();
            if (File.Exists(fileName))
            {
                try
                {
                    using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        var serializer = new System.Xml.Serialization.XmlSerializer(typeof(OBNOZOLocalStorageData));
                        result = serializer.Deserialize(fs) as OBNOZOLocalStorageData;
                    }
                }
                catch (InvalidOperationException)
                {
                    try
                    {
                        File.Delete(fileName);
                    }
                    catch { }
                }
                catch (Exception)
                {
                    // A null result makes SaveSetting and DeleteSetting return without writing, so
                    // a file that can't be read, for example because it is locked, is not
                    // overwritten.
                    return null;
                }
            }
            if (result == null)
            {
                result = new OBNOZOLocalStorageData();
            }
            if (result.UserSettings == null)
            {
                result.UserSettings = new List<OBNOZOUserSetting>();
            }
            if (result.UserSettingLists == null)
            {
                result.UserSettingLists = new List<OBNOZOUserSettingArray>();
            }
            return result;
        }
        private static string GetDataFileName()
        {
            var applicationDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TalvaVan/SPC");
            var fileName = Path.Combine(applicationDataFolder, "cache.xml");
            return fileName;
        }
        private static void SaveSettings(OBNOZOLocalStorageData data)
        {
            try
            {
                if (data != null)
                {
                    var fileName = GetDataFileName();
                    // Creates the folder on first save; if the folder already exists, this does
                    // nothing.
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                    // The old file is removed first so that a shorter document cannot leave stale
                    // bytes at the end of the file opened with OpenOrCreate. File.Delete does not
                    // throw when the file is missing. Any failure in this method is swallowed.
                    File.Delete(fileName);
                    using (var fs = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Write))
                    {                        
                        var serializer = new System.Xml.Serialization.XmlSerializer(typeof(OBNOZOLocalStorageData));                        
                        serializer.Serialize(fs, data);
                    }
                }
            }
            catch
            { }
        }

        public static void DeleteSetting(string key)
        {
            var settings = LoadSettings();
            if (settings == null) return;
            // Only the first entry with the key is removed from each list.
            var list = settings.UserSettingLists.FirstOrDefault(p => p.Key == key);
            if (list != null)
            {
                settings.UserSettingLists.Remove(list);
            }
            var value = settings.UserSettings.FirstOrDefault(p => p.Key == key);
            if (value != null)
            {
                settings.UserSettings.Remove(value);
            }
            SaveSettings(settings);
        }
        /// <summary>
        /// A string[] goes to the list store; any other value is stored as its ToString() text. For
        /// example, true is stored as "True", which LoadSettingAsBool reads back. A null value
        /// throws at ToString, and that exception is not caught here.
        /// </summary>
        public static void SaveSetting(string key, object value)
        {
            var settings = LoadSettings();
            if (settings == null) return;

            var stringArrayValue = value as string[];
            if (stringArrayValue != null)
            {
                var existing = settings.UserSettingLists.FirstOrDefault(p => p.Key == key);
                if (existing != null)
                {
                    existing.Value = stringArrayValue;
                }
                else
                {
                    settings.UserSettingLists.Add(new OBNOZOUserSettingArray()
                    {
                        Key = key,
                        Value = stringArrayValue
                    });
                }
            }
            else
            {
                var existing = settings.UserSettings.FirstOrDefault(p => p.Key == key);
                if (existing != null)
                {
                    existing.Value = value.ToString();
                }
                else
                {
                    settings.UserSettings.Add(new OBNOZOUserSetting()
                    {
                        Key = key,
                        Value = value.ToString()
                    });
                }
            }
            SaveSettings(settings);
        }

        /// <summary>
        /// Reads only the scalar store, so a string array saved under the same key is not returned.
        /// Returns null when the key is absent.
        /// </summary>
        public static string LoadSetting(string key)
        {
            var settings = LoadSettings();
            if (settings != null && settings.UserSettings != null)
            {
                var setting = settings.UserSettings.FirstOrDefault(p => p.Key == key);
                if (setting != null)
                {
                    return setting.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// "True" and "false" parse. A missing value, an empty value or text such as "yes" gives
        /// defaultValue.
        /// </summary>
        public static bool LoadSettingAsBool(string key, bool defaultValue)
        {
            var setting = LoadSetting(key);
            bool result;
            if (!String.IsNullOrEmpty(setting) && Boolean.TryParse(setting, out result))
            {
                return result;
            }
            return defaultValue;
        }
        /// <summary>
        /// Never returns null; a missing key or a null stored array gives an empty array.
        /// </summary>
        public static string[] LoadSettingAsStringArray(string key)
        {
            var settings = LoadSettings();
            if (settings?.UserSettingLists != null)
            {
                var setting = settings.UserSettingLists.FirstOrDefault(p => p.Key == key);
                var value = setting?.Value;
                if (value != null)
                {
                    return value;
                }
            }
            return new string[0];
        }

    }
}
