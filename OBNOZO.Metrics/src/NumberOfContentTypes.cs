/*
 * Counts the content type element manifests in one feature and reports the number against that
 * feature, labelled by its FeatureName.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.WSP;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(FeatureElementsGroup), CheckId = "SPM010103", DisplayName = "Content Types", ShortName = "Content Types", Description = "Counts the number of content types in a feature.", Message = "Feature '{0}' contains {1} ContentTypes",
      SharePointVersion = new string[] { "12", "14", "15", "16" }, Unit = MetricUnit.Count, Aggregation = MetricAggregation.Sum)]
    public class NumberOfContentTypes : Metric<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // The type argument chooses which element manifests
            // CountElementManifestOfTypeInFeature counts; passing another definition type would
            // count a different element kind.
            int value = Utilities.CountElementManifestOfTypeInFeature(feature, typeof(ContentTypeDefinition));

            Notify<FeatureDefinition, string>(feature, value, notifications, t => t.FeatureName);
        }
    }
}
