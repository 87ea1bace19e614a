/*
 * Reports how many client web part elements one host web feature declares, as one integer per
 * feature under its FeatureName.
 */
namespace OBNOZO.Metrics
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Metrics;
    using OBNOZO.Sdk.Model.Apps;
    using OBNOZO.Sdk.SPAddins;

    [MetricMetadata(
        typeof(HostWebFeatureElementsGroup),
        CheckId = "SPM010717",
        DisplayName = "Client WebParts",
        ShortName = "Client WebParts",
        Description = "Counts the number of Client WebParts in an HostWeb feature.",
        Message = "HostWeb Feature '{0}' contains {1} Client WebParts definitions",
        SharePointVersion = new[] { "15", "16" },
        Unit = MetricUnit.Integer,
        Aggregation = MetricAggregation.Sum)]
    public class NumberOfHostWebClientWebPart : Metric<HostWebFeatureDefinition>
    {
        public override void Visit(HostWebFeatureDefinition feature, NotificationCollection notifications)
        {
              // HostWebClientWebPartDefinition selects the counted elements, so app web client web
              // parts are not included in this count.
              this.Notify(feature, Utilities.CountElementManifestOfTypeInFeature(
                    feature, typeof(HostWebClientWebPartDefinition)), notifications, t => t.FeatureName);    
        }
    }
}
