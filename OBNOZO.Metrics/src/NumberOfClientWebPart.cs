/*
 * For one feature, counts the client web part definitions in its element manifests and reports the
 * number as a notification. There is no other state: each Visit call is independent of the others.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using WSP = OBNOZO.Sdk.WSP;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(FeatureElementsGroup), CheckId = "SPM010317", DisplayName = "Client WebParts", ShortName = "Client WebParts",
       Message = "Feature '{0}' contains {1} Client WebParts definitions",
       Description = "Counts the number of Client WebParts in a feature.",
       SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class NumberOfClientWebPart : Metric<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // Pass a different definition type here to count a different element kind. The
            // FeatureName selector goes to Notify together with the count.
            Notify(feature, WSP.Utilities.CountElementManifestOfTypeInFeature(feature, typeof(ClientWebPartDefinition)), notifications, t => t.FeatureName);
        }
    }
}
