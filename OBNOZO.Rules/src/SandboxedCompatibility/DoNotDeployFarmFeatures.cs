/*
 * Reports each feature whose scope is Farm, while all other scopes produce no notification. Its
 * metadata lists versions 14 to 16 only, unlike the assembly rules, which also list 12.
 */
namespace OBNOZO.Rules.SandboxedCompatibility
{
    using System.Linq.Expressions;

    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.Rules;

    /// <summary>
    /// Do not deploy Farm Features.
    /// </summary>
    [RuleMetadata(
       typeof(SandboxedCompatibilityGroup),
       CheckId = "SPC102101",
        DisplayName = "Do not deploy Farm Features",
        Description = "Features with scope 'Farm' cannot be deployed in a sandboxed solution.", 
       DefaultSeverity = Severity.Error,
       SharePointVersion = new[] { "14", "15", "16" },
       Message = "Remove Feature '{0}' with scope 'Farm'.",
       Resolution = "Remove the feature from the solution package or change the scope to 'Site' or 'Web'.")]
    public class DoNotDeployFarmFeatures : Rule<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition target, NotificationCollection notifications)
        {
            // Only the exact Farm scope matches. WebApplication features are left to
            // DoNotDeployWebAppFeatures.
            if (target.Scope == FeatureScope.Farm)
            {
                // The message names the feature by ReadableElementName, whereas the WebApplication
                // rule uses FeatureName.
                string message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                // The lambda selecting FeatureName is handed to Notify with the message, and
                // suppression comes from the feature itself.
                this.Notify(target, message, notifications, t => t.FeatureName, target.GetSuppressMessageInfo());
            }
        }
    }
}
