/*
 * Reports, for each visited solution, how many of its feature manifests carry a parsed feature
 * definition scoped to Site, as one notification labelled with the solution name. Manifests
 * without a definition are skipped rather than counted.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Metrics
{
    /// <summary>
    /// Counts the number of features with scope 'Site'.
    /// </summary>
    [MetricMetadata(typeof(FeaturesGroup), CheckId = "SPM010202", DisplayName = "Site",
        ShortName = "Site Scope Features", Description = "Counts the number of features with scope 'Site'.",
        Message = "Solution '{0}' contains {1} Features with Scope='Site'", 
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Unit = default(MetricUnit), Aggregation = default(MetricAggregation))]
    public class NumberOfSiteFeatures : Metric<SolutionDefinition>
    {
        #region IMetricRule Members

        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            // The null check must run before the scope test, which reads FeatureDefinition.Scope.
            // With three manifests, one lacking a definition and two scoped to Site, the count is
            // 2, and the solution is still reported when the count is 0.
            Notify(solution, 
                solution.FeatureManifests.Enum()
                .Where(feature => feature.FeatureDefinition != null)
                .Where(t => t.FeatureDefinition.Scope == FeatureScope.Site)
                .Count(),
                notifications, t => t.Name);
        }

        #endregion
    }
}
