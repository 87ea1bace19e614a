/*
 * Reports the number of lines in the solution's XAML files, found by extension under the
 * solution's manifest location, as a summed count.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;

using System;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(LanguagesGroup), CheckId = "SPM080201", DisplayName = "XAML", ShortName = "XAML", Description = "Counts the lines in XAML files.", Message = "Solution '{0}' contains {1} lines of XAML code",
      SharePointVersion = new string[] { "12", "14", "15", "16" }, Unit = MetricUnit.Count, Aggregation = MetricAggregation.Sum)]
    public class LinesOfXAMLCode : Metric<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            // The extension is passed without a leading dot, as in all the line-count metrics.
            Notify(solution, Utilities.CountLinesInFolderForExtension(solution.ManifestLocation, "xaml"), notifications);
        }
    }
}
