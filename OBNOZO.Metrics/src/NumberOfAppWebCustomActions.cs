/*
 * Reports how many custom action elements one AppWeb feature contains, as a single integer per
 * feature under its FeatureName.
 */
namespace OBNOZO.Metrics
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Metrics;
    using OBNOZO.Sdk.Model.Apps;
    using OBNOZO.Sdk.SPAddins;

    [MetricMetadata(
        typeof(AppWebFeatureElementsGroup),
        CheckId = "SPM010609",
        DisplayName = "Custom Actions",
        ShortName = "Custom Actions",
        Description = "Counts the number of AppWeb CustomActions in an AppWeb feature.",
        Message = "AppWeb Feature '{0}' contains {1} CustomActions",
        SharePointVersion = new[] { "15", "16" },
        Unit = MetricUnit.Integer,
        Aggregation = MetricAggregation.Sum)]
    public class NumberOfAppWebCustomActions : Metric<AppWebFeatureDefinition>
    {
        public override void Visit(AppWebFeatureDefinition feature, NotificationCollection notifications)
        {
            // The shared helper does the counting, and the type argument
            // AppWebCustomActionDefinition alone limits it to custom actions.
            this.Notify(feature, Utilities.CountElementManifestOfTypeInFeature(
                    feature, typeof(AppWebCustomActionDefinition)), notifications, t => t.FeatureName);   
        }
    }
}
