/*
 * For one feature, counts the content type binding definitions in its element manifests and
 * reports the number as a notification. The counting is done by the shared manifest helper.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.WSP;
using WSP = OBNOZO.Sdk.WSP;

namespace OBNOZO.Metrics
{
    /// <summary>
    /// This attribute sets no Message, unlike the other feature metrics that carry a '{0}'/'{1}'
    /// message template.
    /// </summary>
    [MetricMetadata(typeof(FeatureElementsGroup), CheckId = "SPM010108", DisplayName = "ContentType Bindings", ShortName = "ContentTypeBindings",
    	Description = "Counts the number of ContentTypeBindings in a feature.",
    	SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class NumberOfContentTypeBindings : Metric<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // The helper receives the ContentTypeBindingDefinition type. The FeatureName selector
            // goes to Notify together with the result.
            Notify(feature, WSP.Utilities.CountElementManifestOfTypeInFeature(feature, typeof(ContentTypeBindingDefinition)), notifications, t => t.FeatureName);
        }
    }
}
