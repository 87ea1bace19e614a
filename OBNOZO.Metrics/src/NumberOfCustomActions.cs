/*
 * For one feature, counts the custom action definitions in its element manifests and reports the
 * total as a notification. Hide-custom-actions and custom action groups are separate definition
 * types and are left out.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.WSP;
using WSP = OBNOZO.Sdk.WSP;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(FeatureElementsGroup), CheckId = "SPM010109", DisplayName = "Custom Actions", ShortName = "Custom Actions",
    	Message = "Feature '{0}' contains {1} CustomActions",
    	Description = "Counts the number of CustomActions in a feature.",
    	SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class NumberOfCustomActions : Metric<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // The helper counts only CustomActionDefinition elements. The total and the
            // FeatureName selector are passed to Notify.
            Notify(feature, WSP.Utilities.CountElementManifestOfTypeInFeature(feature, typeof(CustomActionDefinition)), notifications, t => t.FeatureName);
        }
    }
}
