/*
 * Reports each FeatureSiteTemplateAssociation, the element used for feature stapling, as an
 * informational customization-policy finding. The finding names both the association and its
 * ParentFeature. Every visited association is reported, with no condition.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(CustomizationPolicyGroup),
        CheckId = "SPC097001",
        DisplayName = "Do not implement FeatureTemplateAssocation",
        Description = "Depending on the customization policy do not implement a FeatureTemplateAssocation.",
        DefaultSeverity = OBNOZO.Sdk.Severity.Informational,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not implement FeatureTemplateAssocation '{0}' in Feature '{1}'.",
        Remarks = "For customization rules it depends on the specific practices and guidelines of the target farm if the rules are valid or not. Disable the rule if it does not apply in your case.",
        Resolution = "",
        Links = new[] { "Feature Stapling", "http://msdn.microsoft.com/en-us/library/bb861862(v=office.12).aspx" })]
    public class DoNotImplementTemplateAssociation : Rule<FeatureSiteTemplateAssociationDefinition>
    {
        public override void Visit(FeatureSiteTemplateAssociationDefinition target, NotificationCollection notifications)
        {
            // {0} takes the association's readable name and {1} takes its ParentFeature's readable
            // name, matching the two placeholders of the Message.
            string message = string.Format(this.MessageTemplate(), target.ReadableElementName, target.ParentFeature.ReadableElementName);
            // The f => f.TemplateName selector ties the notification to the association's
            // TemplateName rather than to its readable name.
            Notify(target, message, notifications, f => f.TemplateName, target.GetSuppressMessageInfo());
        }
    }
}
