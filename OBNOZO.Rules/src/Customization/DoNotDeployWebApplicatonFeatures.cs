/*
 * Reports every feature definition whose scope is WebApplication as one error. Features with any
 * other scope return without a notification. The finding is tied to the Scope value through the
 * selector given to Notify.
 */
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Model;
namespace OBNOZO.Rules.Customization
{
    using OBNOZO.Sdk;

    /// <summary>
    /// Rule implementation.
    /// </summary>
    [RuleMetadata(
        typeof(CustomizationPolicyGroup),
        CheckId = "SPC090103",
        DisplayName = "Do not deploy Feature with scope 'WebApplication'",
        Description = "Depending on the customization policy Solutions should not contain webapplication features.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not deploy web application feature '{0}'.",
        Remarks = "For customization rules it depends on the specific practices and guidelines of the target farm if the rules are valid or not. Disable the rule if it does not apply in your case.",
        Resolution = "Remove features with scope 'WebApplication' or change the feature scope accordingly."
        )]
    public class DoNotDeployWebApplicatonFeatures : Rule<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // Only the exact WebApplication value is caught. Farm features fall to the farm-scope
            // rule, so one feature is reported by at most one of the two.
            if (feature.Scope != FeatureScope.WebApplication)
            {
                return;
            }

            var msg = string.Format(this.MessageTemplate(), feature.ReadableElementName);
            this.Notify<FeatureDefinition, FeatureScope>(feature, msg, notifications, t => t.Scope, feature.GetSuppressMessageInfo());
        }
    }
}
