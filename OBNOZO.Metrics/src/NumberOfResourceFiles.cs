/*
 * Reports how many resource entries one solution holds, as a single integer labelled with the
 * solution's name.
 */
namespace OBNOZO.Metrics
{
    using System.Linq;

    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Metrics;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;

    /// <summary>
    /// The Sum aggregation setting marks these per-solution counts as values to be added together
    /// when results are combined.
    /// </summary>
    [MetricMetadata(
        typeof(SolutionArtefactsGroup),
        CheckId = "SPM010403",
        DisplayName = "Resources",
        ShortName = "Resources",
        Description = "Counts the number of resource files in a solution.",
        Message = "Solution '{0}' contains {1} ResourceFiles",
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Unit = MetricUnit.Integer,
        Aggregation = MetricAggregation.Sum)]
    public class NumberOfResourceFiles : Metric<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            // All entries from Resources are counted with no filter, so a solution with none still
            // produces a report with count 0.
            var count = solution.Resources.Enum().Count();
            Notify(solution, count, notifications, t => t.Name);
        }
    }
}
