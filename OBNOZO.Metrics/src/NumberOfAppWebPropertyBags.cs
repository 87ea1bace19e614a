/*
 * Reports how many property bag elements one AppWeb feature holds, as one integer per feature
 * under its FeatureName.
 */
namespace OBNOZO.Metrics
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Metrics;
    using OBNOZO.Sdk.Model.Apps;
    using OBNOZO.Sdk.SPAddins;

    [MetricMetadata(
        typeof(AppWebFeatureElementsGroup),
        CheckId = "SPM010615",
        DisplayName = "PropertyBag",
        ShortName = "PropertyBag",
        Description = "Counts the number of PropertyBag definitions in an AppWeb feature.",
        Message = "AppWeb Feature '{0}' contains {1} PropertyBag definitions",
        SharePointVersion = new[] { "15", "16" },
        Unit = MetricUnit.Integer,
        Aggregation = MetricAggregation.Sum)]
    public class NumberOfAppWebPropertyBags : Metric<AppWebFeatureDefinition>
    {
        public override void Visit(AppWebFeatureDefinition feature, NotificationCollection notifications)
        {
            // The helper counts only AppWebPropertyBagDefinition elements of this feature, and the
            // count is not kept after being passed to Notify.
            this.Notify(feature, Utilities.CountElementManifestOfTypeInFeature(
                feature, typeof(AppWebPropertyBagDefinition)), notifications, t => t.FeatureName);   
        }
    }
}
