/*
 * Reports how many list instance elements one AppWeb feature declares, as one integer per feature
 * named by its FeatureName.
 */
namespace OBNOZO.Metrics
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Metrics;
    using OBNOZO.Sdk.Model.Apps;
    using OBNOZO.Sdk.SPAddins;

    [MetricMetadata(
        typeof(AppWebFeatureElementsGroup),
        CheckId = "SPM010604",
        DisplayName = "List Instances",
        ShortName = "List Instances",
        Description = "Counts the number of AppWeb list instances in an AppWeb feature.",
        Message = "AppWeb Feature '{0}' contains {1} ListIntances",
        SharePointVersion = new[] { "15", "16" },
        Unit = MetricUnit.Integer,
        Aggregation = MetricAggregation.Sum)]
    public class NumberOfAppWebListInstances : Metric<AppWebFeatureDefinition>
    {
        public override void Visit(AppWebFeatureDefinition feature, NotificationCollection notifications)
        {
            // The count is passed straight into Notify; AppWebListInstanceDefinition is the only
            // thing selecting which elements are counted.
            this.Notify(feature, Utilities.CountElementManifestOfTypeInFeature(
                    feature, typeof(AppWebListInstanceDefinition)), notifications, t => t.FeatureName);
        }
    }
}
