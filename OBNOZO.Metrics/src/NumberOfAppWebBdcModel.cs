/*
 * Counts the BDC model elements declared in one AppWeb feature and reports that number, labelled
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
        CheckId = "SPM010614",
        DisplayName = "BDC Models",
        ShortName = "BDC Models",
        Description = "Counts the number of AppWeb BDC Models in an AppWeb feature.",
        Message = "AppWeb Feature '{0}' contains {1} BDC Models",
        SharePointVersion = new[] { "15", "16" },
        Unit = MetricUnit.Integer,
        Aggregation = MetricAggregation.Sum)]
    public class NumberOfAppWebBdcModel : Metric<AppWebFeatureDefinition>
    {
        public override void Visit(AppWebFeatureDefinition feature, NotificationCollection notifications)
        {
           // AppWebBdcModelDefinition selects the counted elements, so a feature without BDC
           // models is still reported, with a count of 0.
           this.Notify(feature, Utilities.CountElementManifestOfTypeInFeature(
                feature, typeof(AppWebBdcModelDefinition)), notifications, t => t.FeatureName);  
        }
    }
}
