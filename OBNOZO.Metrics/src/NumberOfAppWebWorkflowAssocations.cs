/*
 * Counts the workflow association elements of one AppWeb feature and reports the number, labelled
 * with the feature's name.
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
        DisplayName = "Workflow Associations",
        ShortName = "WorkflowAssociations",
        Description = "Counts the number of AppWeb WorkflowAssociations in an AppWeb feature.",
        Message = "AppWeb Feature '{0}' contains {1} WorkflowAssociations",
        SharePointVersion = new[] { "15", "16" },
        Unit = MetricUnit.Integer,
        Aggregation = MetricAggregation.Sum)]
    public class NumberOfAppWebWorkflowAssocations : Metric<AppWebFeatureDefinition>
    {
        public override void Visit(AppWebFeatureDefinition feature, NotificationCollection notifications)
        {
               // AppWebWorkflowAssociationDefinition selects the elements counted; the workflows
               // themselves are NumberOfAppWebWorkflows' count.
               this.Notify(feature, Utilities.CountElementManifestOfTypeInFeature(
                    feature, typeof(AppWebWorkflowAssociationDefinition)), notifications, t => t.FeatureName);  
        }
    }
}
