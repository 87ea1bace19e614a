/*
 * Counts the web template elements in one AppWeb feature and reports the total, labelled with the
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
        CheckId = "SPM010616",
        DisplayName = "Web Templates",
        ShortName = "Web Templates",
        Description = "Counts the number of Web Templates in an AppWeb feature.",
        Message = "AppWeb Feature '{0}' contains {1} Web Templates definitions",
        SharePointVersion = new[] { "15", "16" },
        Unit = MetricUnit.Integer,
        Aggregation = MetricAggregation.Sum)]
    public class NumberOfAppWebWebTemplates : Metric<AppWebFeatureDefinition>
    {
        public override void Visit(AppWebFeatureDefinition feature, NotificationCollection notifications)
        {
            // Passing AppWebWebTemplateDefinition to the helper limits the count to web templates,
            // so other element types in the feature do not add to it.
            this.Notify(feature, Utilities.CountElementManifestOfTypeInFeature(
                feature, typeof(AppWebWebTemplateDefinition)), notifications, t => t.FeatureName);    
        }
    }
}
