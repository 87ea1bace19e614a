/*
 * Reports every event receiver without any condition, as a policy finding. Visit runs once per
 * ReceiverDefinition rather than once per Receivers collection, so a collection of three receivers
 * produces three notifications. Each names the receiver and its feature and is anchored on the
 * receiver's Type.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// Like the other customization-policy rules, it has Info severity and an empty Resolution, and
    /// its Remarks ask for the rule to be disabled where the policy does not apply.
    /// </summary>
    [RuleMetadata(typeof(CustomizationPolicyGroup),
        CheckId = "SPC096001",
        DisplayName = "Do not implement Event Receiver",
        Description = "Depending on the customization policy do not implement an Event Receiver. ",
        DefaultSeverity = Severity.Info,
        SharePointVersion = new[] {"12", "14", "15", "16"},
        Message = "Do not implement Event Receiver '{0}' in Feature '{1}'.",
        Links = new[] { "Event Handler", "http://msdn.microsoft.com/en-us/library/bb802822(v=office.12).aspx" },
        Remarks = "For customization rules it depends on the specific practices and guidelines of the target farm if the rules are valid or not. Disable the rule if it does not apply in your case.",
        Resolution = ""
    )]
    public class DoNotImplementReceiver : Rule<ReceiverDefinition>
    {
        public override void Visit(ReceiverDefinition target, NotificationCollection notifications)
        {
            string message = string.Format(this.MessageTemplate(), target.ReadableElementName, target.ParentFeature.ReadableElementName);

            this.Notify(target, message, notifications, (ReceiverDefinition r) => r.Type, target.GetSuppressMessageInfo());
        }
    }
}
