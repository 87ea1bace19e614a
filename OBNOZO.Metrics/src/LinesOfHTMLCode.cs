/*
 * Reports the number of lines in the solution's html files, which CountLinesInFolderForExtension
 * collects from the folder at the solution's manifest location.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;

using System;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(LanguagesGroup), CheckId = "SPM080111", DisplayName = "HTML", ShortName = "HTML", Description = "Counts the lines of code in HTML files.", Message = "Solution '{0}' contains {1} lines of HTML code",
      Remarks = "The metric counts the lines of text in all files with extension 'html'. To provide a higher performance the metric will not parse the html code." +
      " Therefore also comments and inline JavaScript and inline CSS is counted as html code.",
      SharePointVersion = new string[] { "12", "14", "15", "16" }, Unit = MetricUnit.Count, Aggregation = MetricAggregation.Sum)]
    public class LinesOfHTMLCode : Metric<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            // Only "html" is passed, so the helper receives one extension per call; a second
            // extension would need a second call and an added result.
            Notify(solution, Utilities.CountLinesInFolderForExtension(solution.ManifestLocation, "html"), notifications);
        }
    }
}
