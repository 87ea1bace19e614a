/*
 * Reports the total lines in the solution's js files, as counted by CountLinesInFolderForExtension
 * over the solution's manifest location, summed across solutions.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;

using System;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(LanguagesGroup), CheckId = "SPM080113", DisplayName = "JavaScript", ShortName = "JavaScript", Description = "Counts the lines of code in JavaScript files.", Message = "Solution '{0}' contains {1} lines of JavaScript code",
     Remarks = "The metric counts the lines of text in all files with extension 'js'. To provide a higher performance the metric will not parse the JavaScript code. Therefore also comments are counted as JavaScript code.",
     SharePointVersion = new string[] { "12", "14", "15", "16" }, Unit = MetricUnit.Count, Aggregation = MetricAggregation.Sum)]
    public class LinesOfJSCode : Metric<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            // The helper's return value goes to Notify unchanged, with no scaling or filtering, so
            // the metric equals the raw line count.
            Notify(solution, Utilities.CountLinesInFolderForExtension(solution.ManifestLocation, "js"), notifications);
        }
    }
}
