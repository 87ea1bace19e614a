/*
 * For one feature, counts the custom action group definitions in its element manifests and reports
 * the result as a notification. Groups are counted apart from the custom actions themselves, which
 * have their own metric with a different definition type.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.WSP;
using WSP = OBNOZO.Sdk.WSP;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(FeatureElementsGroup), CheckId = "SPM010110", DisplayName = "Custom Action Groups", ShortName = "CustomActionGroups",
    	Message = "Feature '{0}' contains {1} CustomActionGroups",
    	Description = "Counts the number of CustomActionGroups in a feature.",
    	SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class NumberOfCustomActionGroups : Metric<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // The helper matches CustomActionGroupDefinition, so a custom action placed inside a
            // group does not add to this count.
            Notify(feature, WSP.Utilities.CountElementManifestOfTypeInFeature(feature, typeof(CustomActionGroupDefinition)), notifications, t => t.FeatureName);
        }
    }
}
