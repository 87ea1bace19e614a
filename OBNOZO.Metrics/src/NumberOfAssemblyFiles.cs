/*
 * Reports the number of assemblies in one solution, counted without any filtering, under the
 * solution's name.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof (SolutionArtefactsGroup), CheckId = "SPM010401", DisplayName = "Assemblies",
        ShortName = "Assemblies", Description = "Counts the number of assemblies in a solution.",
        Message = "Solution '{0}' contains {1} Assemblies",
        SharePointVersion = new[] {"12", "14", "15", "16"},
        Unit = MetricUnit.Integer, Aggregation = MetricAggregation.Sum)]
    public class NumberOfAssemblyFiles : Metric<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            // Each entry of Assemblies counts once, and no Distinct is applied, so repeated
            // entries in the collection are each counted.
            int count = solution.Assemblies.Enum().Count();
            Notify(solution, count, notifications, t => t.Name);
        }
    }
}
