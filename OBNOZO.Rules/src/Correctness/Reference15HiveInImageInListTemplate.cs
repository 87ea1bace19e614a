/*
 * Checks each list template's Image URL against the shared
 * SP15CompatibilityHelper.searchStringAndExpectedString map. A template is reported when its URL
 * contains a key but not that key's mapped value. The map is only read here, and the same loop
 * appears in the ScriptSrc, UrlAction, referenced-image and ControlSrc rules. At most one
 * notification is raised per template.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System;
using System.Diagnostics.CodeAnalysis;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(SP15CompatibilityGroup),
        CheckId = "SPC155501",
        DisplayName = "Reference 15 hive in attribute 'Image' in ListTemplate",
        Description = "A ListTemplate can reference an image (like an icon) in attribute 'Image'. Ensure that the URL points to the 15 hive.",
        DefaultSeverity = OBNOZO.Sdk.Severity.Informational,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "The value '{0}' in attribute 'Image' in ListTemplate '{1}' does not point to 15 hive. Replace '{2}' with '{3}'.",
        Resolution = "Replace value in attribute 'Image' in ListTemplate with an URL which points to the 15 hive. See correct sample below: \r\n" +
                     "<code><Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\"> \r\n" +
                     "   <ListTemplate \r\n" +
                     "      Name=\"announce\"  \r\n" +
                     "      Type=\"104\"  \r\n" +
                     "      BaseType=\"0\"  \r\n" +
                     "      DisplayName=\"Announcements\"  \r\n" +
                     "<b>      Image=\"/_layouts/15/images/itann.gif\"> \r\n" +
                     "</b>   </ListTemplate> \r\n" +
                     "</Elements> \r\n" +
                     "</code>")]
    public class Reference15HiveInImageInListTemplate : Rule<ListTemplateDefinition>
    {
        public override void Visit(ListTemplateDefinition target, NotificationCollection notifications)
        {
            // A null or empty Image leaves nothing to check, and this early return also stops
            // ToLower below from running on null.
            if (String.IsNullOrEmpty(target.Image)) { return; }

            foreach (string searchString in SP15CompatibilityHelper.searchStringAndExpectedString.Keys)
            {
                // For a key k mapped to v, an Image containing k but not v is reported, while one
                // containing both passes. The URL is lowercased and Contains is case-sensitive, so
                // a map key or value with an uppercase letter could never be found.
                if (target.Image.ToLower().Contains(searchString)
                 && !target.Image.ToLower().Contains(SP15CompatibilityHelper.searchStringAndExpectedString[searchString]))
                {
                    // {2} and {3} name the matched key and its expected value, so the message
                    // tells the user which text to replace with which.
                    string message = string.Format(this.MessageTemplate(),
                                                   target.Image,
                                                   target.ReadableElementName,
                                                   searchString,
                                                   SP15CompatibilityHelper.searchStringAndExpectedString[searchString]);
                    Notify(target, message, notifications, t => t.Image, target.GetSuppressMessageInfo());
                    // Stopping at the first offending key keeps it to one message per template,
                    // even when several keys match without their values.
                    break;
                }
            }

        }
    }
}
