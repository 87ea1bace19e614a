/*
 * Counts the custom action elements in one host web feature of an add-in and reports the number,
 * labelled with the feature's name.
 */
namespace OBNOZO.Metrics
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Metrics;
    using OBNOZO.Sdk.Model.Apps;
    using OBNOZO.Sdk.SPAddins;

    [MetricMetadata(
        typeof(HostWebFeatureElementsGroup),
        CheckId = "SPM010709",
        DisplayName = "Custom Actions",
        ShortName = "Custom Actions",
        Description = "Counts the number of HostWeb CustomActions in an HostWeb feature.",
        Message = "HostWeb Feature '{0}' contains {1} CustomActions",
        SharePointVersion = new[] { "15", "16" },
        Unit = MetricUnit.Integer,
        Aggregation = MetricAggregation.Sum)]
    public class NumberOfHostWebCustomActions : Metric<HostWebFeatureDefinition>
    {
        public override void Visit(HostWebFeatureDefinition feature, NotificationCollection notifications)
        {
            // The helper is the same one the AppWeb metrics use; here it gets a
            // HostWebFeatureDefinition and the HostWebCustomActionDefinition type.
            this.Notify(feature, Utilities.CountElementManifestOfTypeInFeature(
                    feature, typeof(HostWebCustomActionDefinition)), notifications, t => t.FeatureName);     
        }
    }
}
