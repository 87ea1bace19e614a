/*
 * For one feature, counts the delegate-control definitions in its element manifests and reports
 * that number as a single notification. Visit runs once for each feature it is given, and the
 * shared manifest-counting helper does all of the searching.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using WSP = OBNOZO.Sdk.WSP;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(FeatureElementsGroup), CheckId = "SPM010318", DisplayName = "DelegateControls", ShortName = "Delegate Controls",
       Message = "Feature '{0}' contains {1} DelegateControls definitions",
       Description = "Counts the number of DelegateControls in a feature.",
       SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class NumberOfDelegateControls : Metric<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // The element type passed to the helper decides what gets counted. The selector passes
            // the feature's FeatureName along with the count.
            Notify(feature, WSP.Utilities.CountElementManifestOfTypeInFeature(feature, typeof(DelegateControlDefinition)), notifications, t => t.FeatureName);
        }
    }
}
