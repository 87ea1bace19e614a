/*
 * This rule is the mirror of the Farm/WebApplication rule: it returns early for Farm and
 * WebApplication scopes and reports every remaining feature that is not hidden.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.Design
{
    [RuleMetadata(
        typeof(DesignGroup),
        CheckId = "SPC042104",
        DisplayName = "Consider to make Feature with scope 'Web' or 'Site' hidden",
        Description = "Consider to make Features with scope 'Web' or 'Site' hidden to avoid activation via the UI.",
        DefaultSeverity = Severity.CriticalWarning,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Consider to make Feature '{0}' hidden.",
        Resolution = "A Feature with scope 'Web' or 'Site' should be set 'Hidden=\"TRUE\"'. In a shared environment features should be set to hidden unless activation through the web frontend is required in all site collections where the solution is deployed.")]
    public class MakeFeaturesWithScopeSiteOrWebHidden : Sdk.Rules.Rule<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            if (feature.Scope == FeatureScope.Farm)
            {
                return;
            }

            if (feature.Scope == FeatureScope.WebApplication)
            {
                return;
            }

            // Here an omitted Hidden attribute counts as visible and is reported, as is an
            // explicit Hidden.IsFalse(); only a declared value for which IsFalse does not hold
            // passes. For example, a Web-scoped feature without Hidden is reported, while one with
            // Hidden declared and IsTrue passes.
            if (!feature.HiddenSpecified || feature.Hidden.IsFalse())
            {
                string message = string.Format(this.MessageTemplate(), feature.ReadableElementName);

                this.Notify(feature, message, notifications, t => t.Id, feature.GetSuppressMessageInfo());
            }
        }
    }
}
