/*
 * For one feature, counts the hide-custom-action definitions in its element manifests and reports
 * the total as one notification. These are counted apart from ordinary custom actions, which use a
 * different definition type.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.WSP;
using WSP = OBNOZO.Sdk.WSP;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(FeatureElementsGroup), CheckId = "SPM010111", DisplayName = "Hide Custom Actions", ShortName = "HideCustomAction",
    	Message = "Feature '{0}' contains {1} HideCustomActions",
    	Description = "Counts the number of HideCustomAction in a feature.",
    	SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class NumberOfHideCustomAction : Metric<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // Only HideCustomActionDefinition elements are matched, so CustomActionDefinition
            // elements never add to this count.
            Notify(feature, WSP.Utilities.CountElementManifestOfTypeInFeature(feature, typeof(HideCustomActionDefinition)), notifications, t => t.FeatureName);
        }
    }
}
