/*
 * Reports every feature definition whose 'Description' attribute is absent or empty, one
 * notification per feature.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.Design
{
    [RuleMetadata(
        typeof(DesignGroup),
        CheckId = "SPC042101",
        DisplayName = "Declare attribute 'Description' in Features",
        Description = "A Feature should contain a description of the purpose of a Feature in attribute 'Description'.",
        DefaultSeverity = Severity.CriticalWarning,
        SharePointVersion = new[] { "14", "15", "16" },
        Message = "Add description to feature '{0}'.",
        Resolution = "A Feature should contain a description.")]
    public class DeclareDescriptionInFeatures : Sdk.Rules.Rule<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // A null description and an empty string are treated alike, while a description made
            // only of spaces is not empty and passes.
            if (string.IsNullOrEmpty(feature.Description))
            {
                string message = string.Format(this.MessageTemplate(), feature.ReadableElementName);

                // Unlike the content type rule, this Notify overload also receives a selector that
                // picks the feature's Id.
                this.Notify(feature, message, notifications, t => t.Id, feature.GetSuppressMessageInfo());
            }
        }
    }
}
