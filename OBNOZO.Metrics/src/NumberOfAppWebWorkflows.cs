/*
 * Reports the number of workflow definition elements in one AppWeb feature under that feature's
 * FeatureName.
 */
namespace OBNOZO.Metrics
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Metrics;
    using OBNOZO.Sdk.Model.Apps;
    using OBNOZO.Sdk.SPAddins;

    [MetricMetadata(
        typeof(AppWebFeatureElementsGroup),
        CheckId = "SPM010613",
        DisplayName = "Workflows",
        ShortName = "Workflows",
        Description = "Counts the number of Workflows in an AppWeb feature.",
        Message = "AppWeb Feature '{0}' contains {1} Workflows",
        SharePointVersion = new[] { "15", "16" },
        Unit = MetricUnit.Integer,
        Aggregation = MetricAggregation.Sum)]
    public class NumberOfAppWebWorkflows : Metric<AppWebFeatureDefinition>
    {
        public override void Visit(AppWebFeatureDefinition feature, NotificationCollection notifications)
        {
                 // Only AppWebWorkflowDefinition elements are counted, and the count goes straight
                 // to Notify without being stored.
                 this.Notify(feature, Utilities.CountElementManifestOfTypeInFeature(
                    feature, typeof(AppWebWorkflowDefinition)), notifications, t => t.FeatureName);
        }
    }
}
