/*
 * Reports every HideCustomAction element it is given, with no property tested, because the element
 * being present is the finding.
 */
namespace OBNOZO.Rules.SandboxedCompatibility
{
    using System.Linq.Expressions;

    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.Rules;

    /// <summary>
    /// Do not deploy HideCustomAction (SPC105901)
    /// </summary>
    [RuleMetadata(
        typeof(SandboxedCompatibilityGroup),
        CheckId = "SPC105901",
        DisplayName = "Do not deploy HideCustomAction",
        Description = "You cannot deploy a HideCustomAction element in a sandboxed solution.",
        DefaultSeverity = Severity.CriticalWarning,
        SharePointVersion = new[] { "14", "15", "16" },
        Message = "Do not deploy HideCustomAction '{0}' in Feature {1}'.",
        Resolution = "You cannot use a sandboxed solution to hide a menu item, ribbon button, or link on an administration page, such as the Site Settings page. However, you can add a new custom action to any of these with a sandboxed solution.")]
    public class DoNotDeployHideCustomAction : Rule<HideCustomActionDefinition>
    {
        // Each visit yields exactly one notification, and the severity from metadata is
        // CriticalWarning rather than Error.
        public override void Visit(HideCustomActionDefinition target, NotificationCollection notifications)
        {
            // ParentFeature is dereferenced unconditionally, so the element must belong to a
            // feature. The element Id fills '{0}' and the feature's readable name fills '{1}'.
            string message = string.Format(this.MessageTemplate(), target.Id, target.ParentFeature.ReadableElementName);
            // The lambda selecting Id is handed to Notify, and suppression comes from the element,
            // so each HideCustomAction can be suppressed alone.
            this.Notify(target, message, notifications, t => t.Id, target.GetSuppressMessageInfo());
        }
    }
}
