/*
 * Checks the Url of a custom action's UrlAction element with the same map-based test as the other
 * 15-hive rules. It reports the first key found without its expected value, and actions with no
 * UrlAction or an empty Url produce nothing.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;



namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(SP15CompatibilityGroup),
        CheckId = "SPC155702",
        DisplayName = "Reference 15 hive in attribute 'UrlAction' in CustomAction",
        Description = "A CustomAction can reference a page in attribute 'UrlAction'. Ensure that the URL points to the 15 hive.",
        DefaultSeverity = OBNOZO.Sdk.Severity.Informational,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "The value '{0}' in attribute 'UrlAction' in CustomAction '{1}' does not point to 15 hive. Replace '{2}' with '{3}'.",
        Resolution = "Replace value in attribute 'UrlAction' in CustomAction with an URL which points to the 15 hive. See correct sample below: \r\n"+
                     "<code><Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\"> \r\n" +
                     "   <CustomAction \r\n" +
                     "      Title=\"My Custom Action\" \r\n" +
                     "      Location=\"Microsoft.SharePoint.StandardMenu\" \r\n" +
                     "      GroupId=\"SettingsMenu\"> \r\n" +
                     "<b>      <UrlAction Url=\"_layouts/15/mycustompage.aspx\"/> \r\n" +
                     "</b>   </CustomAction> \r\n" +
                     "</Elements></code>")]
    public class Reference15HiveInURLActionInCustomAction : Rule<CustomActionDefinition>
    { 
        public override void Visit(CustomActionDefinition target, NotificationCollection notifications)
        {
            // UrlAction itself can be null, and so can its Url even when UrlAction is present;
            // either case returns before ToLower is reached.
            if (target.UrlAction == null) { return; }
            if (String.IsNullOrEmpty(target.UrlAction.Url)) { return; }

            foreach (string searchString in SP15CompatibilityHelper.searchStringAndExpectedString.Keys)
            {
                // Example: for a key k mapped to v, a Url containing k without v is reported and
                // one containing both k and v is not. Matching runs on the lowercased Url, so only
                // lowercase keys can match.
                if (target.UrlAction.Url.ToLower().Contains(searchString)
                 && !target.UrlAction.Url.ToLower().Contains(SP15CompatibilityHelper.searchStringAndExpectedString[searchString]))
                {
                    // The message reports the original Url, not its lowercased copy, so the user
                    // sees the text as written.
                    string message = string.Format(this.MessageTemplate(),
                                                   target.UrlAction.Url,
                                                   target.ReadableElementName,
                                                   searchString,
                                                   SP15CompatibilityHelper.searchStringAndExpectedString[searchString]);
                    // This call uses the Notify overload without a property selector, as the
                    // referenced-image rule does.
                    Notify(target, message, notifications, target.GetSuppressMessageInfo());
                    // Ends the search at the first mismatch, giving at most one notification per
                    // action.
                    break;
                }
            }

        }
    }
}
