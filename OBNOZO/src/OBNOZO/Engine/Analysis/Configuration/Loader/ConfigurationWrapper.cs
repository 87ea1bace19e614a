/*
 * Reads and writes rule-set settings as XML through XmlSerializer, and finds rule-set files in a
 * folder under the directory from AssemblyHelper.GetCurrentDirectory. GetInstalledRulesets lists
 * the files with GetInstalledRulesetFiles and loads each one with LoadConfiguration.
 * GetDefaultRuleset joins the fixed rulesets folder with the name from GetDefaultRulesetFile and
 * then loads that file. No state is kept between calls.
 */
namespace OBNOZO.Engine.Analysis.Configuration.Loader
{
    #region

    using OBNOZO.Sdk;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;

    #endregion

    public static class ConfigurationWrapper
    {
        public static OBNOZOSettings LoadConfiguration(string fileName)
        {
            var stream = DirectoryHelper.OpenRead(fileName);
            try
            {
                var serializer = new XmlSerializer(typeof(OBNOZOSettings));
                // DTDs are skipped and no resolver is set, so no external entities or schemas are
                // fetched while reading.
                var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
                // With default settings, disposing the reader leaves the stream open, so the
                // finally block disposes the stream, even when deserializing throws.
                using (var reader = XmlReader.Create(stream, readerSettings))
                {
                    return serializer.Deserialize(reader) as OBNOZOSettings;
                }
            }
            finally
            {
                stream.Dispose();
            }
        }

        // <summary>
        // Saves the configuration.
        // </summary>
        // <param name="setting">The setting.</param>
        // <param name="fileName">Name of the file.</param>
        public static void SaveConfiguration(OBNOZOSettings setting, string fileName)
        {
            // FileMode.Create makes a new file, or empties an existing one before writing.
            var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
            try
            {
                var serializer = new XmlSerializer(typeof(OBNOZOSettings));
                serializer.Serialize(stream, setting);
            }
            finally
            {
                stream.Dispose();
            }
        }

        // <summary>
        // Gets the installed rulesets.
        // </summary>
        // <param name="rulesetFolder">The ruleset folder.</param>
        // <returns></returns>
        public static List<string> GetInstalledRulesetFiles(string rulesetFolder = null)
        {
            if (string.IsNullOrEmpty(rulesetFolder))
            {
                rulesetFolder = "rulesets";
            }

            var files = new List<string>();
            // The folder is taken relative to AssemblyHelper.GetCurrentDirectory() unless it is
            // rooted, because Path.Combine then returns it unchanged. A missing folder makes
            // Directory.GetFiles throw.
            foreach (var file in Directory.GetFiles(System.IO.Path.Combine(AssemblyHelper.GetCurrentDirectory(), rulesetFolder), "*.xml"))
            {
                files.Add(file);
            }

            return files;
        }

        public static Dictionary<string, OBNOZOSettings> GetInstalledRulesets(string rulesetFolder = null)
        {
            var resultValue = new Dictionary<string, OBNOZOSettings>();
            var files = GetInstalledRulesetFiles(rulesetFolder);

            // process rulesets
            foreach (var item in files)
            {
                try
                {
                    var setting = LoadConfiguration(item);
                    // Keys are the full paths from GetInstalledRulesetFiles. A file that fails to
                    // load is left out, because the exception is swallowed.
                    resultValue.Add(item, setting);
                }
                catch
                {
                }
            }

            return resultValue;
        }

        public static OBNOZOSettings GetDefaultRuleset()
        {
            // Always looks in the fixed rulesets folder, whatever folder GetInstalledRulesets was
            // given. A missing file throws from LoadConfiguration.
            return LoadConfiguration(System.IO.Path.Combine(System.IO.Path.Combine(AssemblyHelper.GetCurrentDirectory(), "rulesets"), ConfigurationWrapper.GetDefaultRulesetFile()));
        }

        public static string GetDefaultRulesetFile()
        {
            string value = ConfigurationHelper.GetValue("obnozo.ruleset");
            // Falls back to the built-in file name when the obnozo.ruleset setting is missing or
            // empty.
            if (string.IsNullOrEmpty(value))
            {
                value = "OBNOZO.Default.xml";
            }

            return value;
        }
    }
}
