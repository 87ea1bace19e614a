/*
 * Counts the workflow elements of one AppWeb feature and reports the number, labelled with the
 * feature's name.
 */
namespace OBNOZO.Metrics
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Metrics;
    using OBNOZO.Sdk.Model.Apps;
    using OBNOZO.Sdk.SPAddins;

    [MetricMetadata(
        typeof(AppWebFeatureElementsGroup),
        CheckId = "SPM010612",
        DisplayName = "Workflows",
        ShortName = "Workflows",
        Description = "Counts the number of AppWeb WorkflowAssociations in an AppWeb feature.",
        Message = "AppWeb Feature '{0}' contains {1} Workflows",
        SharePointVersion = new[] { "15", "16" },
        Unit = MetricUnit.Integer,
        Aggregation = MetricAggregation.Sum)]
    public class NumberOfAppWebWorkflowAssocations : Metric<AppWebFeatureDefinition>
    {
        public override void Visit(AppWebFeatureDefinition feature, NotificationCollection notifications)
        {
               // The type passed is AppWebWorkflowDefinition, the same one NumberOfAppWebWorkflows
               // counts, so both metrics report the same number for any given feature.
               this.Notify(feature, Utilities.CountElementManifestOfTypeInFeature(
                    feature, typeof(AppWebWorkflowDefinition)), notifications, t => t.FeatureName);  
        }
    }
}
