/*
 * For one feature, counts the list instances in its element manifests and reports the number as a
 * notification. List definitions are a separate definition type and are not included in this
 * count.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.WSP;
using WSP = OBNOZO.Sdk.WSP;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(FeatureElementsGroup), CheckId = "SPM010104", DisplayName = "List Instances", ShortName = "List Instances",
    	Message = "Feature '{0}' contains {1} ListIntances",
    	Description = "Counts the number of list instances in a feature.",
    	SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class NumberOfListInstances : Metric<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // Only ListInstanceDefinition elements are matched. The total and the FeatureName
            // selector are handed to Notify.
            Notify(feature, WSP.Utilities.CountElementManifestOfTypeInFeature(feature, typeof(ListInstanceDefinition)), notifications, t => t.FeatureName);
        }
    }
}
