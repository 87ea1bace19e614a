/*
 * Reports the number of list definition elements in one AppWeb feature, labelled with the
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
        CheckId = "SPM010606",
        DisplayName = "List Definitions",
        ShortName = "List Definitions",
        Description = "Counts the number of AppWeb list definitions in an AppWeb feature.",
        Message = "AppWeb Feature '{0}' contains {1} List Definitions",
        SharePointVersion = new[] { "15", "16" },
        Unit = MetricUnit.Integer,
        Aggregation = MetricAggregation.Sum)]
    public class NumberOfAppWebListDefinitions : Metric<AppWebFeatureDefinition>
    {
        public override void Visit(AppWebFeatureDefinition feature, NotificationCollection notifications)
        {
            // The type counted here is AppWebListTemplateDefinition, so the metric's list
            // definitions are the feature's list template elements.
            this.Notify(feature, Utilities.CountElementManifestOfTypeInFeature(
                    feature, typeof(AppWebListTemplateDefinition)), notifications, t => t.FeatureName);       
        }
    }
}
