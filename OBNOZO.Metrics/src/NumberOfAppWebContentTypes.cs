/*
 * Counts the content type elements in one AppWeb feature of an add-in and reports that number,
 * using the feature's name as the label.
 */
namespace OBNOZO.Metrics
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Metrics;
    using OBNOZO.Sdk.Model.Apps;
    using OBNOZO.Sdk.SPAddins;

    [MetricMetadata(
        typeof(AppWebFeatureElementsGroup),
        CheckId = "SPM010603",
        DisplayName = "Content Types",
        ShortName = "Content Types",
        Description = "Counts the number of AppWeb content types in an AppWeb feature.",
        Message = "AppWeb Feature '{0}' contains {1} ContentTypes",
        SharePointVersion = new[] { "15", "16" },
        Unit = MetricUnit.Integer,
        Aggregation = MetricAggregation.Sum)]
    public class NumberOfAppWebContentTypes : Metric<AppWebFeatureDefinition>
    {
        public override void Visit(AppWebFeatureDefinition feature, NotificationCollection notifications)
        {
            // The helper receives the feature and an element definition type, and that type
            // argument alone decides what is counted, so passing a different type changes the
            // metric.
            int numberOfContentTypes = Utilities.CountElementManifestOfTypeInFeature(
                feature, typeof(AppWebContentTypeDefinition));

            // FeatureName is the label here because the visited item is an
            // AppWebFeatureDefinition, not a solution.
            this.Notify(feature, numberOfContentTypes, notifications, t => t.FeatureName);
        }
    }
}
