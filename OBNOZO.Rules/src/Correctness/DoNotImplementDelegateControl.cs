/*
 * Reports every DelegateControl as an informational finding for farms whose customization policy
 * forbids delegate controls. Each visit produces one notification that names the control and its
 * Feature.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(CustomizationPolicyGroup),
        CheckId = "SPC096101",
        DisplayName = "Do not implement DelegateControl",
        Description = "Depending on the customization policy do not implement a DelegateControl.",
        DefaultSeverity = OBNOZO.Sdk.Severity.Informational,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not implement DelegateControl '{0}' in Feature '{1}'.",
        Remarks = "For customization rules it depends on the specific practices and guidelines of the target farm if the rules are valid or not. Disable the rule if it does not apply in your case.",
        Resolution = "",
        Links = new[] { "Delegate Control", "http://msdn.microsoft.com/en-us/library/bb861966(v=office.12).aspx" })]
    public class DoNotImplementDelegateControl : Rule<DelegateControlDefinition>
    {
        public override void Visit(DelegateControlDefinition target, NotificationCollection notifications)
        {
            // {0} gets the control's readable name and {1} gets the readable name of
            // target.ParentFeature. This rule reads ParentFeature directly, without the type
            // checks that the ListTemplate rule makes.
            string message = string.Format(this.MessageTemplate(), target.ReadableElementName, target.ParentFeature.ReadableElementName);
            // No selector is passed, so this call uses the Notify overload that takes only the
            // target, the message, the collection and the suppression info.
            Notify(target, message, notifications, target.GetSuppressMessageInfo());
        }
    }
}
