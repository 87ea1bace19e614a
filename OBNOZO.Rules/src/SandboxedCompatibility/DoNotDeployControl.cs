/*
 * Reports every delegate control candidate, a Control element, that it is given, because the
 * element being present is the finding.
 */
namespace OBNOZO.Rules.SandboxedCompatibility
{
    using System;
    using System.Linq.Expressions;

    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.Rules;

    /// <summary>
    /// Do not deploy Control (SPC106101)
    /// </summary>
    [RuleMetadata(
        typeof(SandboxedCompatibilityGroup),
        CheckId = "SPC106101",
        DisplayName = "Do not deploy Delegate Control",
        Description = "You cannot register a control candidate for a delegate control (Control element) in a sandboxed solution.",
        DefaultSeverity = Severity.CriticalWarning,
        SharePointVersion = new[] { "14", "15", "16" },
        Message = "Do not deploy DelegateControl '{0}' in Feature {1}'.",
        Resolution = "")]
    public class DoNotDeployControl : Rule<DelegateControlDefinition>
    {
        // Each visit yields exactly one notification, with no condition on the element's
        // properties.
        public override void Visit(DelegateControlDefinition target, NotificationCollection notifications)
        {
            // ParentFeature is dereferenced unconditionally, so the control must belong to a
            // feature. The control's Id fills '{0}' and the feature's readable name fills '{1}'.
            string message = string.Format(this.MessageTemplate(), target.Id, target.ParentFeature.ReadableElementName);
            // The lambda selecting Id is handed to Notify, and suppression is read from the
            // control element itself.
            this.Notify(target, message, notifications, t => t.Id, target.GetSuppressMessageInfo());
        }
    }
}
