/*
 * Counts the features in a solution whose definition has Farm scope and reports the number against
 * the solution, labelled by its Name.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

using System;
using System.Linq;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(FarmStabilityGroup), CheckId = "SPM040101", DisplayName = "Farm Features", ShortName = "Farm Features", Description = "Counts the number of farm features. Activated farm features impact the farm because they are available in the whole farm.", Message = "Solution '{0}' contains {1} Farm Features",
    Remarks = "The metric counts the features with scope farm in the solution, but cannot count whether these features will be activated or not. Farm features which are not activated have no impact on the farm and the metric may lead to incorrect results.",
    SharePointVersion = new string[] { "12", "14", "15", "16" }, Unit = MetricUnit.Count, Aggregation = MetricAggregation.Sum)]
    public class ContainsFarmFeatures : Metric<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            int value = 0;

            // A solution with no feature manifests reports 0. Otherwise, manifests without a
            // FeatureDefinition are dropped before Scope is read, so they neither count nor throw;
            // for example, 4 manifests, one without a definition and two Farm-scoped, give 2.
            if (solution.FeatureManifests == null)
                value = 0;
            else
                value = solution.FeatureManifests.Enum().Where(feature => feature.FeatureDefinition != null).Where(t => t.FeatureDefinition.Scope == FeatureScope.Farm).Count();

            // The selector t => t.Name gives Notify the solution's Name alongside the count.
            Notify<SolutionDefinition, string>(solution, value, notifications, t => t.Name);
        }
    }
}
