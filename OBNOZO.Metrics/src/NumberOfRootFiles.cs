/*
 * Counts the root files of one solution and reports the total for that solution, labelled with its
 * Name.
 */
namespace OBNOZO.Metrics
{
    using System.Linq;

    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Metrics;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;

    [MetricMetadata(
        typeof(SolutionArtefactsGroup),
        CheckId = "SPM010404",
        DisplayName = "Root Files",
        ShortName = "RootFiles",
        Description = "Counts the number of root files in a solution.",
        Message = "Solution '{0}' contains {1} RootFiles",
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Unit = MetricUnit.Integer,
        Aggregation = MetricAggregation.Sum)]
    public class NumberOfRootFiles : Metric<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            // Every entry of RootFiles is included with no filter, so a solution without root
            // files reports 0 rather than being skipped.
            var count = solution.RootFiles.Enum().Count();
            Notify(solution, count, notifications, t => t.Name);
        }
    }
}
