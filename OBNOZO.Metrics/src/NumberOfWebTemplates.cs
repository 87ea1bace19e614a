/*
 * For one feature, counts the web template definitions in its element manifests and reports the
 * result through a single notification. The shared helper does the counting, and Notify records
 * it.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using WSP = OBNOZO.Sdk.WSP;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(FeatureElementsGroup), CheckId = "SPM010316", DisplayName = "Web Templates", ShortName = "Web Templates",
       Message = "Feature '{0}' contains {1} Web Templates definitions",
       Description = "Counts the number of Web Templates in a feature.",
       SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class NumberOfWebTemplates : Metric<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // The helper receives the feature and the WebTemplateDefinition type. The FeatureName
            // selector goes to Notify alongside that count.
            Notify(feature, WSP.Utilities.CountElementManifestOfTypeInFeature(feature, typeof(WebTemplateDefinition)), notifications, t => t.FeatureName);
        }
    }
}
