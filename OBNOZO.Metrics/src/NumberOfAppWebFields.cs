/*
 * Counts the field elements declared in one AppWeb feature and reports that number under the
 * feature's FeatureName.
 */
namespace OBNOZO.Metrics
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Metrics;
    using OBNOZO.Sdk.Model.Apps;
    using OBNOZO.Sdk.SPAddins;

    [MetricMetadata(
        typeof(AppWebFeatureElementsGroup),
        CheckId = "SPM010607",
        DisplayName = "Fields",
        ShortName = "Fields",
        Description = "Counts the number of AppWeb fields in an AppWeb feature.",
        Message = "AppWeb Feature '{0}' contains {1} Fields",
        SharePointVersion = new[] { "15", "16" },
        Unit = MetricUnit.Integer,
        Aggregation = MetricAggregation.Sum)]
    public class NumberOfAppWebFields : Metric<AppWebFeatureDefinition>
    {
        public override void Visit(AppWebFeatureDefinition feature, NotificationCollection notifications)
        {
            // AppWebFieldDefinition is the type passed to the helper, so only field elements
            // count, and other element types in the same feature are ignored.
            this.Notify(feature, Utilities.CountElementManifestOfTypeInFeature(
                feature, typeof(AppWebFieldDefinition)), notifications, t => t.FeatureName);
        }
    }
}
