/*
 * Reports the number of lines in css files found under the solution's manifest location, as a
 * count summed across solutions.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;

using System;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(LanguagesGroup), CheckId = "SPM080112", DisplayName = "CSS", ShortName = "CSS", Description = "Counts the lines in CSS files.", Message = "Solution '{0}' contains {1} lines of CSS (Cascading Style Sheets) code",
      SharePointVersion = new string[] { "12", "14", "15", "16" }, Unit = MetricUnit.Count, Aggregation = MetricAggregation.Sum)]
    public class LinesOfCSSCode : Metric<SolutionDefinition>
    {

        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            // The same helper serves every line-count metric; only the extension argument differs.
            Notify(solution, Utilities.CountLinesInFolderForExtension(solution.ManifestLocation, "css"), notifications);
        }
    }
}
