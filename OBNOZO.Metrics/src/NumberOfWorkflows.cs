/*
 * For one feature, counts the workflow definitions in its element manifests and reports that
 * number as a notification. Visit delegates the search to the shared helper and only passes the
 * result on.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.WSP;
using WSP = OBNOZO.Sdk.WSP;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(FeatureElementsGroup), CheckId = "SPM010113", DisplayName = "Workflows", ShortName = "Workflows",
    	Message = "Feature '{0}' contains {1} Workflows",
    	Description = "Counts the number of Workflows in a feature.",
    	SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class NumberOfWorkflows : Metric<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // The type argument WorkflowDefinition selects the element kind. The count and the
            // FeatureName selector go to Notify together.
            Notify(feature, WSP.Utilities.CountElementManifestOfTypeInFeature(feature, typeof(WorkflowDefinition)), notifications, t => t.FeatureName);
        }
    }
}
