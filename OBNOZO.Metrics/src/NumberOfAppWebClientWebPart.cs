/*
 * Reports the number of client web part elements in one AppWeb feature under that feature's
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
        CheckId = "SPM010617",
        DisplayName = "Client WebParts",
        ShortName = "Client WebParts",
        Description = "Counts the number of Client WebParts in an AppWeb feature.",
        Message = "AppWeb Feature '{0}' contains {1} Client WebParts definitions",
        SharePointVersion = new[] { "15", "16" },
        Unit = MetricUnit.Integer,
        Aggregation = MetricAggregation.Sum)]
    public class NumberOfAppWebClientWebPart : Metric<AppWebFeatureDefinition>
    {
        public override void Visit(AppWebFeatureDefinition feature, NotificationCollection notifications)
        {
            // AppWebClientWebPartDefinition decides what is counted, and the host web version of
            // this metric passes HostWebClientWebPartDefinition to the same helper instead.
            this.Notify(feature, Utilities.CountElementManifestOfTypeInFeature(
                feature, typeof(AppWebClientWebPartDefinition)), notifications, t => t.FeatureName);    
        }
    }
}
