/*
 * Flags coded workflow definitions as informational customization-policy findings, except those
 * whose grandparent element has Site scope. A workflow under any other FeatureScope value is
 * reported, with a message naming the workflow and its ParentFeature.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(CustomizationPolicyGroup),
        CheckId = "SPC096201",
        DisplayName = "Do not implement Coded Worfklow",
        Description = "Depending on the customization policy do not implement a Coded Worfklow.",
        DefaultSeverity = OBNOZO.Sdk.Severity.Informational,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not implement Workflow '{0}' in Feature '{1}'.",
        Remarks = "For customization rules it depends on the specific practices and guidelines of the target farm if the rules are valid or not. Disable the rule if it does not apply in your case.",
        Resolution = "",
        Links = new[] { "Coded Workflow", "http://msdn.microsoft.com/en-us/library/bb862230(v=office.12).aspx" })]
    public class DoNotImplementWorkflow : Rule<WorkflowDefinition>
    {
        public override void Visit(WorkflowDefinition target, NotificationCollection notifications)
        {
            var parentFeature = target.ParentFeature;
            // Scope is read two levels up the parent chain, through target.Parent.Parent, and it
            // alone decides whether the workflow is reported.
            var scope = target.Parent.Parent.Scope;

            // Example: a workflow whose grandparent has FeatureScope.Site produces no
            // notification, while any other scope value reaches the message below.
            if (scope != FeatureScope.Site)
            {
                string message = string.Format(this.MessageTemplate(), target.ReadableElementName, target.ParentFeature.ReadableElementName);
                // The selector returns the captured workflow's Name.
                Notify(target, message, notifications, t => target.Name, target.GetSuppressMessageInfo());
            }
        }
    }
}
