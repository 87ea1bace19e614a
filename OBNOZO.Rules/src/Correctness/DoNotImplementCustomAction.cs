/*
 * Reports every custom action without any condition, as a policy finding that names the action and
 * its owning feature. Unlike the converter and receiver policy rules, this one attaches the
 * notification to the whole CustomAction element rather than to one of its properties.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(CustomizationPolicyGroup),
        CheckId = "SPC095701",
        DisplayName = "Do not implement CustomAction",
        Description = "Depending on the customization policy do not implement a CustomAction.",
        DefaultSeverity = Severity.Info,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not implement CustomAction '{0}' in Feature '{1}'.",
        Links = new[] { "Custom Action", "http://msdn.microsoft.com/en-us/library/bb802874(v=office.12).aspx" },
        Remarks = "For customization rules it depends on the specific practices and guidelines of the target farm if the rules are valid or not. Disable the rule if it does not apply in your case.",
        Resolution = ""
    )]
    public class DoNotImplementCustomAction : Rule<CustomActionDefinition>
    {
        public override void Visit(CustomActionDefinition target, NotificationCollection notifications)
        {
            // {0} takes the action's readable name and {1} the feature's, matching the order in
            // the Message template.
            string message = string.Format(this.MessageTemplate(), target.ReadableElementName, target.ParentFeature.ReadableElementName);

            this.Notify(target, message, notifications, target.GetSuppressMessageInfo());
        }
    }
}
