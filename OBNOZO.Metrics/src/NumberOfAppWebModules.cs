/*
 * Counts the module elements of one AppWeb feature through the shared counting helper and reports
 * the result under the feature's name.
 */
namespace OBNOZO.Metrics
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Metrics;
    using OBNOZO.Sdk.Model.Apps;
    using OBNOZO.Sdk.SPAddins;

    [MetricMetadata(
        typeof(AppWebFeatureElementsGroup),
        CheckId = "SPM010605",
        DisplayName = "Modules",
        ShortName = "Modules",
        Description = "Counts the number of AppWeb modules in an AppWeb feature.",
        Message = "AppWeb Feature '{0}' contains {1} Modules",
        SharePointVersion = new[] { "15", "16" },
        Unit = MetricUnit.Integer,
        Aggregation = MetricAggregation.Sum)]
    public class NumberOfAppWebModules : Metric<AppWebFeatureDefinition>
    {
        public override void Visit(AppWebFeatureDefinition feature, NotificationCollection notifications)
        {
             // Only elements of type AppWebModuleDefinition are counted, and a feature with none
             // still gets a report with 0.
             this.Notify(feature, Utilities.CountElementManifestOfTypeInFeature(
                    feature, typeof(AppWebModuleDefinition)), notifications, t => t.FeatureName);
        }
    }
}
