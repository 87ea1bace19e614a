/*
 * Counts the content type binding elements in one AppWeb feature and reports the total, labelled
 * with the feature's name.
 */
namespace OBNOZO.Metrics
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Metrics;
    using OBNOZO.Sdk.Model.Apps;
    using OBNOZO.Sdk.SPAddins;

    /// <summary>
    /// This metadata sets no Message, unlike the sibling metrics, so the reported text cannot come
    /// from a format string here.
    /// </summary>
    [MetricMetadata(
        typeof(AppWebFeatureElementsGroup),
        CheckId = "SPM010608",
        DisplayName = "ContentType Bindings",
        ShortName = "ContentTypeBindings",
        Description = "Counts the number of AppWeb ContentTypeBindings in an AppWeb feature.",
        SharePointVersion = new[] { "15", "16" },
        Unit = MetricUnit.Integer,
        Aggregation = MetricAggregation.Sum)]
    public class NumberOfAppWebContentTypeBindings : Metric<AppWebFeatureDefinition>
    {
        public override void Visit(AppWebFeatureDefinition feature, NotificationCollection notifications)
        {
            // AppWebContentTypeBindingDefinition selects the elements counted, and a feature with
            // no bindings reports 0.
            this.Notify(feature, Utilities.CountElementManifestOfTypeInFeature(
                    feature, typeof(AppWebContentTypeBindingDefinition)), notifications, t => t.FeatureName);   
        }
    }
}
