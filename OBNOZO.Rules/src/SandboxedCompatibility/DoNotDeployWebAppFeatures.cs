/*
 * Reports each feature whose scope is WebApplication, with one notification per feature.
 */
namespace OBNOZO.Rules.SandboxedCompatibility
{
    using System.Linq.Expressions;

    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.Rules;

    /// <summary>
    /// Do not deploy WebApp Features (SPC102102)
    /// </summary>
    [RuleMetadata(
       typeof(SandboxedCompatibilityGroup),
       CheckId = "SPC102102",
        DisplayName = "Do not deploy WebApplication Features",
        Description = "Features with scope 'WebApplication' cannot be deployed in a sandboxed solution.", 
       DefaultSeverity = Severity.Error,
       SharePointVersion = new[] { "14", "15", "16" },
       Message = "Remove Feature '{0}' with scope 'WebApplication'.",
       Resolution = "Remove the feature from the solution package or change the scope to 'Site' or 'Web'.")]
    public class DoNotDeployWebAppFeatures : Rule<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition target, NotificationCollection notifications)
        {
            // Only WebApplication scope matches here, while Farm scope is covered by
            // DoNotDeployFarmFeatures. Site and Web features never trigger this rule.
            if (target.Scope == FeatureScope.WebApplication)
            {
                // The raw FeatureName fills '{0}', unlike the Farm rule, which uses the readable
                // element name.
                string message = string.Format(this.MessageTemplate(), target.FeatureName);
                // The lambda selecting FeatureName goes to Notify with the message, and
                // suppression is read from the feature.
                this.Notify(target, message, notifications, t => t.FeatureName, target.GetSuppressMessageInfo());
            }
        }
    }
}
