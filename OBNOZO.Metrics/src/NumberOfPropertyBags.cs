/*
 * For one feature, counts the property bag definitions found in its element manifests and raises
 * one notification carrying the total. Visit keeps no state between features.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using WSP = OBNOZO.Sdk.WSP;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(FeatureElementsGroup), CheckId = "SPM010315", DisplayName = "PropertyBag", ShortName = "PropertyBag",
       Message = "Feature '{0}' contains {1} PropertyBag definitions",
       Description = "Counts the number of PropertyBag definitions in a feature.",
       SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class NumberOfPropertyBags : Metric<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // Only elements the helper matches against PropertyBagDefinition are counted. The
            // count and a FeatureName selector are passed to Notify.
            Notify(feature, WSP.Utilities.CountElementManifestOfTypeInFeature(feature, typeof(PropertyBagDefinition)), notifications, t => t.FeatureName);
        }
    }
}
