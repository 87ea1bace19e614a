/*
 * Reports, for each feature definition it visits, how many module element definitions the
 * feature's element manifests hold, as one notification labelled with the feature name. Visit is
 * the only entry point, and it hands the counting to Utilities with the ModuleDefinition type.
 */
using System.Linq.Expressions;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.WSP;

namespace OBNOZO.Metrics
{
    /// <summary>
    /// Counts the number of modules in a feature.
    /// </summary>
    [MetricMetadata(typeof(FeatureElementsGroup), CheckId = "SPM010105", DisplayName = "Modules",
        ShortName = "Modules", Description = "Counts the number of modules in a feature.",
        Message = "Feature '{0}' contains {1} Modules", 
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Unit = default(MetricUnit), Aggregation = default(MetricAggregation))]
    public class NumberOfModules : Metric<FeatureDefinition>
    {
        #region IMetricRule Members

        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // The count goes to Notify even when it is zero, and the lambda picks FeatureName as
            // the label for the feature.
            Notify(feature, Utilities.CountElementManifestOfTypeInFeature(feature, typeof(ModuleDefinition)),
                notifications, t => t.FeatureName);
        }

        #endregion
    }
}
