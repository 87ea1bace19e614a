/*
 * Reports every feature definition whose scope is Farm as one error. Features with any other scope
 * return at once without a notification. The selector passed to Notify ties the finding to the
 * feature's Scope value.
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
        CheckId = "SPC090102",
        DisplayName = "Do not deploy Feature with scope 'Farm'",
        Description = "Depending on the customization policy Solutions should not contain farm features.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not deploy farm feature '{0}'.",
        Remarks = "For customization rules it depends on the specific practices and guidelines of the target farm if the rules are valid or not. Disable the rule if it does not apply in your case.",
        Resolution = "Remove features with scope 'Farm' or change the feature scope accordingly."
        )]
    public class DoNotDeployFarmFeatures : Rule<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            if (feature.Scope != FeatureScope.Farm)
            {
                return;
            }

            // {0} is the feature's readable name. The suppression info is taken from the feature
            // itself.
            var msg = string.Format(this.MessageTemplate(), feature.ReadableElementName);
            this.Notify<FeatureDefinition, FeatureScope>(feature, msg, notifications, t => t.Scope, feature.GetSuppressMessageInfo());
        }
    }
}
