/*
 * For one feature, counts its list definitions, which are modelled as ListTemplateDefinition
 * elements in the manifests, and reports the number as a notification. List instances are a
 * different type and are counted by their own metric.
 */
using System.Collections.Generic;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.WSP;
using WSP = OBNOZO.Sdk.WSP;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(FeatureElementsGroup), CheckId = "SPM010106", DisplayName = "List Definitions", ShortName = "List Definitions",
    	Message = "Feature '{0}' contains {1} List Definitions",
    	Description = "Counts the number of list definitions in a feature.",
    	SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class NumberOfListDefinitions : Metric<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // The count covers ListTemplateDefinition, not ListInstanceDefinition. The FeatureName
            // selector goes to Notify with the result.
            Notify(feature, WSP.Utilities.CountElementManifestOfTypeInFeature(feature, typeof(ListTemplateDefinition)), notifications, t => t.FeatureName);
        }
    }
}
