/*
 * Counts the site definition manifests of one solution and reports that total under the solution's
 * name.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Metrics
{

    [MetricMetadata(typeof (SolutionArtefactsGroup), CheckId = "SPM010406",
        DisplayName = "Site Definition Files", ShortName = "SiteDefinitions",
        Description = "Counts the number of SiteDefinition files in a solution.",
        Message = "Solution '{0}' contains {1} SiteDefinitions",
        SharePointVersion = new[] {"12", "14", "15", "16"},
        Unit = MetricUnit.Integer, Aggregation = MetricAggregation.Sum)]
    public class NumberOfSiteDefinitionFiles : Metric<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            // Every manifest counts once with no filter, so an empty collection gives 0, and that
            // zero is still passed on to Notify.
            int count = solution.SiteDefinitionManifests.Enum().Count();
            Notify(solution, count, notifications, t => t.Name);
        }
    }
}
