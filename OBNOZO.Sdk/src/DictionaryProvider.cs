/*
 * Looks up string values by key in a Dictionary.xml file beside the executing assembly. It
 * deserialises the whole file with XmlSerializer into the Dictionary class on every call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace OBNOZO.Sdk
{
    public class DictionaryProvider
    {
        private const string DictionaryFilename = "Dictionary.xml";

        public static string[] GetValues(string key)
        {
            var filename = Path.Combine(GetCurrentDirectory(), DictionaryFilename);

            // A missing file, malformed XML or any other exception all end in the same empty
            // array, so callers cannot tell these cases apart.
            try
            {
                if (File.Exists(filename))
                {
                    Dictionary dict;
                    using (var readStream = System.Xml.XmlReader.Create(filename))
                    {
                        var xmls = new System.Xml.Serialization.XmlSerializer(typeof(Dictionary));
                        dict = xmls.Deserialize(readStream) as Dictionary;
                    }

                    // Keys are matched with ordinal, case-sensitive string equality. Every
                    // matching entry is returned in file order, so a key listed twice yields two
                    // values.
                    return dict.Items.Where(entry => entry.Key == key).Select(entry => entry.Value).ToArray();
                }
            }
            catch (Exception)
            {
            }

            return new string[0];

        }

        public static string GetCurrentDirectory()
        {
            // CodeBase is a file URI, so its path is unescaped before the folder is taken; a space
            // stored as %20 would otherwise stay in the path.
            UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
            return Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path));
        }
    }
}
