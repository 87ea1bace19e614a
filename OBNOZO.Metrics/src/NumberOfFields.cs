/*
 * For one feature, counts the field definitions in its element manifests and reports the total as
 * a notification. The shared helper does the search, and Visit only passes the result on.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.WSP;
using WSP = OBNOZO.Sdk.WSP;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(FeatureElementsGroup), CheckId = "SPM010107", DisplayName = "Fields", ShortName = "Fields",
    	Message = "Feature '{0}' contains {1} Fields",
    	Description = "Counts the number of fields in a feature.",
    	SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class NumberOfFields : Metric<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // The helper matches FieldDefinition. Notify receives the count together with the
            // FeatureName selector.
            Notify(feature, WSP.Utilities.CountElementManifestOfTypeInFeature(feature, typeof(FieldDefinition)), notifications, t => t.FeatureName);
        }
    }
}
