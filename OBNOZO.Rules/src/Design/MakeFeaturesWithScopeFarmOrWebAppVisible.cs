/*
 * Reports hidden features whose scope is neither Web nor Site, which is where Farm and
 * WebApplication features end up. Two early returns filter out the site-level scopes, and the
 * remaining check looks only at an explicitly declared Hidden value.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.Design
{
    [RuleMetadata(
        typeof(DesignGroup),
        CheckId = "SPC042103",
        DisplayName = "Make Features with scope 'Farm' or 'WebApplication' visible",
        Description = "Feature of scope 'Farm' or 'WebApplication' should not be hidden. They are not visible for the farm administrator in the Central Administration and cannot be deactivated via the UI e.g. in case of problems. If the feature is visible in the Central Administration the farm administrator can easier identify available and activated features.",
        DefaultSeverity = Severity.CriticalWarning,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Make Feature '{0}' visible.",
        Resolution = "A Feature with scope 'Farm' or 'WebApplication' should set 'Hidden=\"FALSE\"' to make the feature visible in Central Administration and allow the deactivation by the farm administrator in case of problems.")]
    public class MakeFeaturesWithScopeFarmOrWebAppVisible : Sdk.Rules.Rule<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // Scopes are excluded rather than included, so any scope value other than Web and Site
            // reaches the Hidden check, not just Farm and WebApplication.
            if (feature.Scope == FeatureScope.Web)
            {
                return;
            }

            if (feature.Scope == FeatureScope.Site)
            {
                return;
            }

            // A feature with no Hidden attribute is never reported here, because HiddenSpecified
            // must be true before Hidden.IsTrue() is consulted.
            if (feature.HiddenSpecified && feature.Hidden.IsTrue())
            {
                string message = string.Format(this.MessageTemplate(), feature.ReadableElementName, feature.Scope);

                this.Notify(feature, message, notifications, t => t.Id, feature.GetSuppressMessageInfo());
            }
        }
    }
}
