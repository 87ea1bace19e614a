/*
 * Applies the same key/expected-value test as the ListTemplate Image rule to the ScriptSrc of each
 * custom action. At most one mismatch is reported per action, and actions without a ScriptSrc
 * produce nothing.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(SP15CompatibilityGroup),
        CheckId = "SPC155703",
        DisplayName = "Reference 15 hive in attribute 'ScriptSrc' in CustomAction",
        Description = "A CustomAction can reference a script (e.g. .js) in attribute 'ScriptSrc'. Ensure that the URL points to the 15 hive.",
        DefaultSeverity = OBNOZO.Sdk.Severity.Informational,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "The ScriptSrc '{0}' in CustomAction '{1}' does not point to 15 hive. Replace '{2}' with '{3}'.",
        Resolution = "Replace ScriptSrc in CustomAction with an URL which points to the 15 hive. See correct sample below: \r\n" +
                     "<code><Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\"> \r\n" +
                     "   <CustomAction \r\n" +
                     "      Location=\"ScriptLink\" \r\n" +
                     "<b>      ScriptSrc=\"/_layouts/15/script/MyScript.js\" \r\n" +
                     "</b>      Sequence=\"1001\" /> \r\n" +
                     "</Elements> \r\n" +
                     "</code>")]
    public class Reference15HiveInScriptSrcInCustomAction : Rule<CustomActionDefinition>
    { 
        public override void Visit(CustomActionDefinition target, NotificationCollection notifications)
        {
            // A null or empty ScriptSrc is skipped. The null case must return here because ToLower
            // is called on the value next.
            if (String.IsNullOrEmpty(target.ScriptSrc)) { return; }

            foreach (string searchString in SP15CompatibilityHelper.searchStringAndExpectedString.Keys)
            {
                // For a key k mapped to v, a ScriptSrc containing k but not v is flagged, while
                // one containing both passes. Only the URL is lowercased, so the match ignores the
                // URL's case but not the case of the map's keys and values.
                if (target.ScriptSrc.ToLower().Contains(searchString)
                 && !target.ScriptSrc.ToLower().Contains(SP15CompatibilityHelper.searchStringAndExpectedString[searchString]))
                {
                    string message = string.Format(this.MessageTemplate(),
                                                   target.ScriptSrc,
                                                   target.ReadableElementName,
                                                   searchString,
                                                   SP15CompatibilityHelper.searchStringAndExpectedString[searchString]);
                    // The t => t.ScriptSrc selector ties the finding to the action's ScriptSrc.
                    Notify(target, message, notifications, t => t.ScriptSrc, target.GetSuppressMessageInfo());
                    // Breaking here keeps it to one notification per action, even when several
                    // keys appear without their values.
                    break;
                }
            }

        }
    }
}
