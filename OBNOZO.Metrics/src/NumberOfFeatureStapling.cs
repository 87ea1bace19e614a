/*
 * For one feature, counts its feature stapling entries and reports the number as a notification.
 * Stapling elements are modelled as FeatureSiteTemplateAssociationDefinition, so the metric's name
 * and the type it counts differ.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.WSP;
using WSP = OBNOZO.Sdk.WSP;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(FeatureElementsGroup), CheckId = "SPM010112", DisplayName = "Feature Staplings", ShortName = "FeatureStapling",
    	Message = "Feature '{0}' contains {1} FeatureStaplings",
    	Description = "Counts the number of FeatureStapling in a feature.",
    	SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class NumberOfFeatureStapling : Metric<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // Counts FeatureSiteTemplateAssociationDefinition elements, not a type named after
            // stapling. The FeatureName selector goes to Notify together with that count.
            Notify(feature,WSP.Utilities.CountElementManifestOfTypeInFeature(feature, typeof(FeatureSiteTemplateAssociationDefinition)), notifications, t => t.FeatureName);
        }
    }
}
