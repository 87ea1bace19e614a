/*
 * Counts, for one solution, the feature manifests whose feature definition has Farm scope, and
 * reports that single number through the inherited Notify, labelled with the solution's name.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof (FeaturesGroup),
        CheckId = "SPM010204",
        DisplayName = "Farm",
        ShortName = "Farm Scope Features",
        Description = "Counts the number of features with scope 'Farm'.",
        Message = "Solution '{0}' contains {1} Features with Scope='Farm'",
        SharePointVersion = new[] {"12", "14", "15", "16"},
        Unit = MetricUnit.Integer,
        Aggregation = MetricAggregation.Sum)]
    public class NumberOfFarmFeatures : Metric<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            // Manifests with a null FeatureDefinition are removed before Scope is read, so they
            // are skipped rather than throwing; e.g. three manifests (one null, one Farm, one Web)
            // give a count of 1.
            int count = solution.FeatureManifests.Enum().Where(feature => feature.FeatureDefinition != null)
                .Where(t => t.FeatureDefinition.Scope == FeatureScope.Farm).Count();
            Notify(solution, count, notifications, t => t.Name);
        }
    }
}
