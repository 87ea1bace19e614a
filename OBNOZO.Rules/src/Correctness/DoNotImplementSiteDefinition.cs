/*
 * Flags each SiteDefinition as an informational finding, because some customization policies
 * forbid custom site definitions; Visit reports every definition it is given, with no condition.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(CustomizationPolicyGroup),
        CheckId = "SPC090701",
        DisplayName = "Do not implement SiteDefinition",
        Description = "Depending on the customization policy do not implement a SiteDefinition.",
        DefaultSeverity = OBNOZO.Sdk.Severity.Informational,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Remarks = "For customization rules it depends on the specific practices and guidelines of the target farm if the rules are valid or not. Disable the rule if it does not apply in your case.",
        Message = "Do not implement SiteDefinition '{0}'.",
        Resolution = "",
        Links = new[] { "Site Definition", "http://msdn.microsoft.com/en-us/library/bb802774(v=office.12).aspx" })]
    public class DoNotImplementSiteDefinition : Rule<SiteDefinition>
    {
        public override void Visit(SiteDefinition target, NotificationCollection notifications)
        {
            string message = string.Format(this.MessageTemplate(), target.ReadableElementName);
            // The message uses only placeholder {0}, the readable name. The x => x.Title selector
            // points the notification at the definition's Title, and the definition's own
            // suppression info is passed along.
            Notify(target, message, notifications, x => x.Title, target.GetSuppressMessageInfo());
        }
    }
}
