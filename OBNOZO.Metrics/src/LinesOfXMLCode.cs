/*
 * Reports the lines in xml files under the solution's manifest location, for check SPM080101 in
 * the languages group.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;

using System;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(LanguagesGroup), CheckId = "SPM080101", DisplayName = "XML", ShortName = "XML", Description = "Counts the lines in XML files.", Message = "Solution '{0}' contains {1} lines of XML code",
      SharePointVersion = new string[] { "12", "14", "15", "16" }, Unit = MetricUnit.Count, Aggregation = MetricAggregation.Sum)]
    public class LinesOfXMLCode : Metric<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            // Passing "xml" as the extension argument selects these files, and the resulting
            // figure is sent with the solution to Notify.
            Notify(solution, Utilities.CountLinesInFolderForExtension(solution.ManifestLocation, "xml"), notifications);
        }
    }
}
