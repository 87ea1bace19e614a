/*
 * Flags a list template definition that explicitly sets AllowEveryoneViewItems to a true value.
 * Visit reads the attribute only when it was specified. The notification is tied to that attribute
 * through the selector passed to Notify.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Tooling.DevGui;

namespace OBNOZO.Rules.Security
{
    [RuleMetadata(typeof(SecurityGroup), CheckId = "SPC025501", DisplayName = "Do not set 'AllowEveryoneViewItems' to TRUE in ListDefinition",
        Description = "The attribute ListAllowEveryoneViewItems of a ListDefinition should not be set to true, as it allows every authenticated user of the web application to access the list items when the URL is known.",
        DefaultSeverity = Severity.High, SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not set 'AllowEveryoneViewItems' to TRUE in ListDefinition '{0}'.",
        Resolution = "The attribute 'AllowEveryoneViewItems' of the SPList object should not be set to true, as it allows every authenticated user of the web application to access the list items when the URL is known."

        )]
    public class DoNotSetAllowEveryoneViewItemsToTrue : Rule<ListTemplateDefinition>
    {
        public override void Visit(ListTemplateDefinition target, NotificationCollection notifications)
        {
            // The Specified flag is checked first, so a definition that omits the attribute is
            // never reported, whatever default the value field holds. Whether a given text counts
            // as true is decided by IsTrue.
            if (target.AllowEveryoneViewItemsSpecified && target.AllowEveryoneViewItems.IsTrue())
            {
                var message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                Notify(target, message, notifications, t => t.AllowEveryoneViewItems, target.GetSuppressMessageInfo());
            }
        }
    }
}
