/*
 * Reports resource files that hold no entries. Only files whose manifest path ends in ".resx", in
 * any letter case, are opened. Entries are looked for first as lower-case data elements and then
 * as capitalised Data elements, and a notification is raised when neither form yields any. Errors
 * while loading or reading the file are swallowed, so a file that cannot be read is never reported
 * as empty.
 */
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System.Xml.Linq;
using System.Linq;
using System;
using OBNOZO.Sdk;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// If Resource files (.resx) are empty they could be removed.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC010301",
        DisplayName = "Remove empty Resource files",
        Description = "If Resource files (.resx) are empty they could be removed.",
        DefaultSeverity = Severity.Message,
        Message = "Remove empty Resource file '{0}'.",
        Resolution = "Remove the Resource file from the WSP Solution.",
        SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class RemoveEmptyResourceFiles : Rule<RootFileReference>
    {
        /// <summary>
        /// Visits the specified application.
        /// </summary>
        /// <param name="target">The application.</param>
        /// <param name="notifications">The notifications.</param>
        public override void Visit(RootFileReference target, NotificationCollection notifications)
        {
            try
            {
                // Other file types pass through without being opened or reported.
                if (target.ManifestFile.EndsWith(".resx", StringComparison.InvariantCultureIgnoreCase))
                {
                    XDocument xml = XDocument.Load(target.ManifestFile);

                    // Linq XML only runs in .NET 3.5
                    var xmlData = xml.Descendants("data").Select(item => new { Name = item.Attribute("name").Value, Value = item.Element("value").Value });

                    // Count() runs the projection over every entry, so an entry without a name
                    // attribute or value element throws here. The catch absorbs that, and such a
                    // file is not reported.
                    if (xmlData.Count() == 0)
                    {
                        xmlData = xml.Descendants("Data").Select(item => new { Name = item.Attribute("Name").Value, Value = item.Element("Value").Value });
                    }

                    // Reached empty only when both spellings produced nothing, e.g. a file holding
                    // only schema and header elements.
                    if (xmlData.Count() == 0)
                    {
                        string msg = string.Format(this.MessageTemplate(), target.ReadableElementName);
                        this.Notify(target, msg, notifications, target.GetSuppressMessageInfo());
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
