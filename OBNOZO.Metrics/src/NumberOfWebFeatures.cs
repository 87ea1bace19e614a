/*
 * Counts the features in a solution whose definition has Web scope and reports the number labelled
 * with the solution's Name.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

using System;
using System.Linq;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(FeaturesGroup), CheckId = "SPM010201", DisplayName = "Web", ShortName = "Web Scope Features", Description = "Counts the number of features with scope 'Web'.", Message = "Solution '{0}' contains {1} Features with Scope='Web'",
      SharePointVersion = new string[] { "12", "14", "15", "16" }, Unit = MetricUnit.Count, Aggregation = MetricAggregation.Sum)]
    public class NumberOfWebFeatures : Metric<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            // Manifests without a FeatureDefinition are removed before Scope is read; for example,
            // five manifests, one without a definition and three Web-scoped, report 3.
            Notify<SolutionDefinition, string>(solution, solution.FeatureManifests.Enum().Where(feature => feature.FeatureDefinition != null).Where(t => t.FeatureDefinition.Scope == FeatureScope.Web).Count(), notifications, t => t.Name);
        }
    }
}
