/*
 * For one feature, counts the BDC model definitions in its element manifests and reports the total
 * as a notification. The manifest-counting helper does all of the work.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using WSP = OBNOZO.Sdk.WSP;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(FeatureElementsGroup), CheckId = "SPM010114", DisplayName = "BDC Models", ShortName = "BDC Models",
    	Message = "Feature '{0}' contains {1} BDC Models",
    	Description = "Counts the number of BDC Models in a feature.",
    	SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class NumberOfBdcModel : Metric<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // A feature with no BdcModelDefinition elements still reaches Notify, with whatever
            // count the helper returns.
            Notify(feature, WSP.Utilities.CountElementManifestOfTypeInFeature(feature, typeof(BdcModelDefinition)), notifications, t => t.FeatureName);
        }
    }
}
