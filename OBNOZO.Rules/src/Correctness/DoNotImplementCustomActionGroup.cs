/*
 * Reports every CustomActionGroup found in a solution as an informational finding, so that a farm
 * whose customization policy forbids such groups sees each one listed. The checker calls Visit
 * once per group. The rule keeps no state between calls and never inspects the group's contents.
 */
using OBNOZO.Sdk.Model;
using System;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using System.Diagnostics.Contracts;
using OBNOZO.Rules;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(CustomizationPolicyGroup),
        CheckId = "SPC095801",
        DisplayName = "Do not implement CustomActionGroup",
        Description = "Depending on the customization policy do not implement a CustomActionGroup.",
        DefaultSeverity = OBNOZO.Sdk.Severity.Informational,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not implement CustomActionGroup '{0}' in Feature '{1}'.",
        Remarks = "For customization rules it depends on the specific practices and guidelines of the target farm if the rules are valid or not. Disable the rule if it does not apply in your case.",
        Resolution = "",
        Links = new[] { "Custom Action", "http://msdn.microsoft.com/en-us/library/bb802874(v=office.12).aspx" })]
    public class DoNotImplementCustomActionGroup : Rule<CustomActionGroupDefinition>
    {
        public override void Visit(CustomActionGroupDefinition target, NotificationCollection notifications)
        {
            // Fills placeholder {0} with the group's readable name and {1} with that of its
            // ParentFeature, in the order the attribute's Message lists them.
            string message = string.Format(this.MessageTemplate(), target.ReadableElementName, target.ParentFeature.ReadableElementName);
            Notify(target, message, notifications, target.GetSuppressMessageInfo());
        }
    }
}
