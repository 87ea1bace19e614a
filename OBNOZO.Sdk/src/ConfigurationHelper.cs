/*
 * Reads appSettings values from the first configuration that opens. It tries a per-user
 * "obnozo.config" under local application data, then "OBNOZO.Engine.dll.config" beside the executing
 * assembly, then the assembly's own exe configuration. The loaded Configuration is cached in a
 * static field. GetValue and GetValueAsInt turn every failure into null or a default instead of
 * throwing.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;

using OBNOZO.Sdk.Helpers;

namespace OBNOZO.Sdk
{
    public static class ConfigurationHelper
    {
        /// <summary>
        /// Stays null until a load succeeds, so a failed load is retried on every later call.
        /// </summary>
        private static Configuration configuration;

        private static Configuration LoadConfiguration()
        {
            if (configuration == null)
            {
                //try load common path!
                var path = Path.Combine(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "OBNOZO"),"obnozo.config");
                // The per-user file takes priority over any install-folder configuration; a file
                // that fails to open falls through to the next candidate.
                if (LongFilenameHelper.FileExists(path))
                {
                    try
                    {
                        var map = new ExeConfigurationFileMap { ExeConfigFilename = path };
                        configuration = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
                        return configuration;
                    }
                    catch
                    {
                    }
                }

                var configFile = Path.Combine(GetCurrentDirectory(),"OBNOZO.Engine.dll.config");
                if (LongFilenameHelper.FileExists(configFile))
                {
                    try
                    {
                        var map = new ExeConfigurationFileMap { ExeConfigFilename = configFile };
                        configuration = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
                        return configuration;
                    }
                    catch
                    {
                    }
                }
                // Last resort: the configuration paired with this assembly's own location.
                try
                {
                    configuration = ConfigurationManager.OpenExeConfiguration(typeof(ConfigurationHelper).Assembly.Location);
                     return configuration;

                }
                catch
                {
                }
                
            }
            // Returns null when every candidate fails.
            return configuration;
        }


        private static string GetCurrentDirectory()
        {
            // CodeBase is a URI, so the path is unescaped to turn sequences such as "%20" back
            // into spaces before taking its directory.
            UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
            return Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path));    
        }


        /// <summary>
        /// Returns null when no configuration loads or reading throws, and an empty string when the
        /// key is absent or has an empty value.
        /// </summary>
        public static string GetValue(string key)
        {
            try
            {
                var config = LoadConfiguration();
                if (config != null)
                {
                    return GetAppSetting(config, key);
                }
            }
            catch
            {
            }
            return null;
        }

        private static string GetAppSetting(Configuration config, string key)
        {
            KeyValueConfigurationElement keyValueConfigurationElement = config.AppSettings.Settings[key];
            if (keyValueConfigurationElement != null)
            {
                string value = keyValueConfigurationElement.Value;
                if (!string.IsNullOrEmpty(value))
                    return value;
            }
            return string.Empty;
        }

        /// <summary>
        /// Falls back to defaultValue for a missing, empty or non-numeric value; for example "12"
        /// gives 12 and "abc" gives defaultValue.
        /// </summary>
        public static int GetValueAsInt(string key,int defaultValue)
        {
            var value = GetValue(key);
            int tmp;
            if (!string.IsNullOrEmpty(value) && int.TryParse(value, out tmp))
                return tmp;
            return defaultValue;
        }
    }
}
