/*
 * Reports each ContentType definition as an informational finding in the customization policy
 * group, with one notification per visited content type and no further checks.
 */
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System;
using OBNOZO.Sdk;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(CustomizationPolicyGroup),
        CheckId = "SPC095201",
        DisplayName = "Do not implement ContentType",
        Description = "Depending on the customization policy do not implement a ContentType.",
        DefaultSeverity = OBNOZO.Sdk.Severity.Informational,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not implement ContentType '{0}' in {1} '{2}'.",
        Remarks = "For customization rules it depends on the specific practices and guidelines of the target farm if the rules are valid or not. Disable the rule if it does not apply in your case.",
        Resolution = "",
        Links = new[] { "Content Type", "http://msdn.microsoft.com/en-us/library/bb802962(v=office.12).aspx" })]
    public class DoNotImplementContentType : Rule<ContentTypeDefinition>
    {
        public override void Visit(ContentTypeDefinition target, NotificationCollection notifications)
        {
            // As in the Field rule, {1} and {2} take the parent's type name and readable name, so
            // the message adapts to whatever kind of parent holds the content type.
            string message = string.Format(this.MessageTemplate(), target.ReadableElementName, target.GetParentTypeName(), target.GetParentReadableElementName());
            // The t => t.ID selector points the notification at the content type's ID rather than
            // at its name.
            Notify(target, message, notifications, t => t.ID, target.GetSuppressMessageInfo());
        }
    }
}
