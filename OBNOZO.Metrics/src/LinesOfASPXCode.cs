/*
 * Reports the number of lines in aspx files under the solution's manifest location, read as text
 * through CountLinesInFolderForExtension.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;

using System;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(LanguagesGroup), CheckId = "SPM080102", DisplayName = "ASPX", ShortName = "ASPX", Description = "Counts the lines of code in ASPX files.", Message = "Solution '{0}' contains {1} lines of ASPX code",
        Remarks = "The metric counts the lines of text in all files with extension 'aspx'. To provide a higher performance the metric will not parse the aspx code." +
    " Therefore also comments and inline JavaScript and inline CSS is counted as aspx code.",
        SharePointVersion = new string[] { "12", "14", "15", "16" }, Unit = MetricUnit.Count, Aggregation = MetricAggregation.Sum)]
    public class LinesOfASPXCode : Metric<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            // ManifestLocation is the folder argument and "aspx", without a dot, is the extension
            // argument; the result is reported for the solution as a summed count.
            Notify(solution, Utilities.CountLinesInFolderForExtension(solution.ManifestLocation, "aspx"), notifications);
        }
    }
}
