/*
 * Reports, for each visited solution, how many of its feature manifests carry a parsed feature
 * definition scoped to WebApplication, as one notification labelled with the solution's Name.
 * Manifests without a definition never reach the scope test.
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
    /// Counts the number of features with scope 'WebApplication'.
    /// </summary>
    [MetricMetadata(typeof(FeaturesGroup), CheckId = "SPM010203", DisplayName = "WebApplication",
        ShortName = "WebApplication Scope Features", Description = "Counts the number of features with scope 'WebApplication'.",
        Message = "Solution '{0}' contains {1} Features with Scope='WebApplication'", 
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Unit = default(MetricUnit), Aggregation = default(MetricAggregation))]
    public class NumberOfWebApplicationFeatures : Metric<SolutionDefinition>
    {
        #region IMetricRule Members

        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            // Filtering out null definitions first keeps the scope comparison from reading a
            // missing definition. If a solution has Web, WebApplication and WebApplication
            // features, the count is 2, and a count of 0 is still passed to Notify.
            Notify(solution,
                solution.FeatureManifests.Enum()
                .Where(feature => feature.FeatureDefinition != null)
                .Where(t => t.FeatureDefinition.Scope == FeatureScope.WebApplication)
                .Count(),
                notifications, t => t.Name);
        }

        #endregion
    }
}
