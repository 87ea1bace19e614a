/*
 * Checks each feature activation dependency for the title and the description of the referenced
 * feature, and reports each missing attribute separately.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.Design
{
    [RuleMetadata(
        typeof(DesignGroup),
        CheckId = "SPC042106",
        DisplayName = "Declare attribute 'Title' and 'Description' in FeatureActivitationDependencies",
        Description = "To make it easier to identify feature activation dependencies the attributes title and description should contain the title and description of the referenced feature.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "14", "15", "16" },
        Message = "Add attribute '{2}' to FeatureActivationDependency in feature '{1}', referenced Feature: '{0}'.",
        Resolution = "A FeatureActivationDependency should contain the title and the desccription of the referenced target feature.")]
    public class FeatureActivitationDependenciesShouldContainTitleAndDescription : Sdk.Rules.Rule<FeatureActivationDependencyDefinition>
    {
        public override void Visit(FeatureActivationDependencyDefinition target, NotificationCollection notifications)
        {
            // The two checks are independent, so a dependency lacking both attributes yields two
            // notifications, one naming 'Title' and one naming 'Description'.
            if (string.IsNullOrEmpty(target.FeatureTitle))
            {
                // In the message, {0} is the referenced FeatureId, {1} is the readable name of the
                // declaring feature reached through Parent, and {2} is the missing attribute name.
                string message = string.Format(this.MessageTemplate(), target.FeatureId, target.Parent.ReadableElementName, "Title");

                // Both notifications pass the same FeatureId selector, so for one dependency they
                // differ only in the message text.
                this.Notify(target, message, notifications, t => t.FeatureId, target.GetSuppressMessageInfo());
            }

            if (string.IsNullOrEmpty(target.FeatureDescription))
            {
                string message = string.Format(this.MessageTemplate(), target.FeatureId, target.Parent.ReadableElementName, "Description");

                this.Notify(target, message, notifications, t => t.FeatureId, target.GetSuppressMessageInfo());
            }
        }
    }
}
