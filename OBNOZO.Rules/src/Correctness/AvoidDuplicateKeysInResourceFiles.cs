/*
 * Reports every key that appears more than once in a resource file. The file is parsed as XML, and
 * entries are read from lower-case data elements with a name attribute. When no such element
 * exists, capitalised Data elements with a Name attribute are read instead. Each key is tracked in
 * a set, so the second and every later occurrence raises its own notification. Any load or read
 * error ends the check with no notification.
 */
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System.Linq;
using System.Xml.Linq;
using System.Collections.Generic;
using OBNOZO.Sdk;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// Keys in Resource files (.resx) should be unique.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC010302",
        DisplayName = "Avoid duplicate keys in Resource file",
        Description = "Using duplicate keys in a Resource file (.resx) could lead to unexpected results.",
        DefaultSeverity = Severity.Warning,
        Message = "Remove duplicate key '{0}' from Resource file '{1}'.",
        Resolution = "Remove the duplicate key or change the key name to a unique value.",
        SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class AvoidDuplicateKeysInResourceFiles : Rule<RootFileReference>
    {
        /// <summary>
        /// Visits the specified RootFileReference.
        /// </summary>
        /// <param name="target">The RootFileReference.</param>
        /// <param name="notifications">The notifications.</param>
        public override void Visit(RootFileReference target, NotificationCollection notifications)
        {
            try
            {
                XDocument xml = XDocument.Load(target.ManifestFile);

                // Linq XML only runs in .NET 3.5
                var xmlData = xml.Descendants("data").Select(item => new { Name = item.Attribute("name").Value, Value = item.Element("value").Value });

                // xmlData is a lazy query, so Count() and the loop below each run it again. An
                // entry lacking the name attribute or value element throws during that run, and
                // the catch then drops the whole file.
                if (xmlData.Count() == 0)
                {
                    xmlData = xml.Descendants("Data").Select(item => new { Name = item.Attribute("Name").Value, Value = item.Element("Value").Value });
                }

                // The set uses the default string comparer, which is ordinal and case-sensitive,
                // so "Title" and "title" count as different keys.
                HashSet<string> hash = new HashSet<string>();

                foreach (var dataItem in xmlData)
                {
                    // Example: keys A, B, A, A give two notifications for A; the first occurrence
                    // only seeds the set.
                    if (hash.Contains(dataItem.Name))
                    {
                        string msg = string.Format(this.MessageTemplate(), dataItem.Name, target.ReadableElementName);
                        this.Notify(target, msg, notifications, target.GetSuppressMessageInfo());
                    }
                    else
                    {
                        hash.Add(dataItem.Name);
                    }
                }
            }
            catch
            {
                //nothing
            }
        }
    }
}
