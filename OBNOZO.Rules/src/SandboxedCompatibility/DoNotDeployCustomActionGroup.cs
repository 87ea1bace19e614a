/*
 * Reports every CustomActionGroup element it is given. The rule tests no property, because the
 * element being present is itself the finding.
 */
namespace OBNOZO.Rules.SandboxedCompatibility
{
    using System.Linq.Expressions;

    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.Rules;

    /// <summary>
    /// Do not deploy CustomActionGroup (SPC105801)
    /// </summary>
    [RuleMetadata(
        typeof(SandboxedCompatibilityGroup),
        CheckId = "SPC105801",
        DisplayName = "Do not deploy CustomActionGroup",
        Description = "CustomActionGroup cannot be deployed in a sandboxed solution.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "14", "15", "16" },
        Message = "Do not deploy CustomActionGroup '{0}' in Feature {1}'.",
        Resolution = "Although you can add new custom action in a sandboxed solution, you cannot create a new action group for your custom actions.")]
    public class DoNotDeployCustomActionGroup : Rule<CustomActionGroupDefinition>
    {
        // Each visit yields exactly one notification, so a feature with two groups produces two.
        public override void Visit(CustomActionGroupDefinition target, NotificationCollection notifications)
        {
            // ParentFeature is dereferenced unconditionally, so the visited group must have a
            // parent feature. Its Id fills '{0}' and the feature's readable name fills '{1}'.
            string message = string.Format(this.MessageTemplate(), target.Id, target.ParentFeature.ReadableElementName);
            // The lambda selecting Id is handed to Notify, and suppression comes from the group
            // element.
            this.Notify(target, message, notifications, t => t.Id, target.GetSuppressMessageInfo());
        }
    }
}
