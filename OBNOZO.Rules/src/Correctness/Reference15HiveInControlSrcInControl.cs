/*
 * Checks the ControlSrc of each delegate control against the shared key/expected-value map and
 * reports the first key found without its mapped value, at most once per control. Controls with no
 * ControlSrc are ignored.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System;
using System.Diagnostics.CodeAnalysis;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(SP15CompatibilityGroup),
        CheckId = "SPC156101",
        DisplayName = "Reference 15 hive in attribute 'ControlSrc' in DelegateControl",
        Description = "A DelegateControl can reference a control template in attribute 'ControlSrc'. Ensure that the URL points to the 15 hive.",
        DefaultSeverity = OBNOZO.Sdk.Severity.Informational,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "The value '{0}' in attribute 'ControlSrc' in DelegateControl '{1}' does not point to 15 hive. Replace '{2}' with '{3}'.",
        Resolution = "Replace value in attribute 'ControlSrc' in DelegateControl with an URL which points to the 15 hive. See correct sample below: \r\n" +
                     "<code><Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\"> \r\n" +
                     "   <Control \r\n" +
                     "      Id=\"SmallSearchInputBox\"  \r\n" +
                     "      Sequence=\"100\" \r\n" +
                     "<b>      ControlSrc=\"~/_controltemplates/searcharea.ascx\"> \r\n" +
                     "</b>   </Control> \r\n" +
                     "</Elements> \r\n" +
                     "</code>")]
    public class Reference15HiveInControlSrcInControl : Rule<DelegateControlDefinition>
    {
        public override void Visit(DelegateControlDefinition target, NotificationCollection notifications)
        {
            // Returning on a null or empty ControlSrc skips controls that have none and keeps
            // ToLower below from being called on null.
            if (String.IsNullOrEmpty(target.ControlSrc)) { return; }

            foreach (string searchString in SP15CompatibilityHelper.searchStringAndExpectedString.Keys)
            {
                // For a key k mapped to v, a ControlSrc containing k without v is flagged and one
                // containing both is not. The lowercased copy of the value is what gets searched,
                // so map keys and values must be lowercase to ever match.
                if (target.ControlSrc.ToLower().Contains(searchString)
                 && !target.ControlSrc.ToLower().Contains(SP15CompatibilityHelper.searchStringAndExpectedString[searchString]))
                {
                    // The message gives the ControlSrc as written, the control's readable name,
                    // the matched key and its expected value, filling {0} to {3} in that order.
                    string message = string.Format(this.MessageTemplate(),
                                                   target.ControlSrc,
                                                   target.ReadableElementName,
                                                   searchString,
                                                   SP15CompatibilityHelper.searchStringAndExpectedString[searchString]);
                    // The t => t.ControlSrc selector ties the finding to the control's ControlSrc.
                    Notify(target, message, notifications, t => t.ControlSrc, target.GetSuppressMessageInfo());
                    // Stops after the first mismatch, so each control gets at most one
                    // notification.
                    break;
                }
            }

        }
    }
}
