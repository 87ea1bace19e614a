/*
 * Counts the DWP files listed on one solution and reports that number against the solution's name.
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
        CheckId = "SPM010402",
        DisplayName = "DWP Files",
        ShortName = "DwpFiles",
        Description = "Counts the number of DWP files in a solution.",
        Message = "Solution '{0}' contains {1} DWP Files",
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Unit = MetricUnit.Integer,
        Aggregation = MetricAggregation.Sum)]
    public class NumberOfDwpFiles : Metric<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            var count = solution.DwpFiles.Enum().Count();
            // The t => t.Name selector gives Notify the solution's Name as its label, while the
            // count is a plain, unfiltered Count over DwpFiles.
            Notify(solution, count, notifications, t => t.Name);
        }
    }
}
