/*
 * Counts every template file of a solution and reports the number with the solution's Name as its
 * label.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using System;
using System.Linq;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(SolutionArtefactsGroup), CheckId = "SPM010405", DisplayName = "Template Files", ShortName = "TemplateFiles", Description = "Counts the number of features in a solution.", Message = "Solution '{0}' contains {1} TemplateFiles",
      SharePointVersion = new string[] { "12", "14", "15", "16" }, Unit = MetricUnit.Count, Aggregation = MetricAggregation.Sum)]
    public class NumberOfTemplateFiles : Metric<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            // No filter is applied, so files in all locations count; ContainsFieldTypes, by
            // contrast, keeps only those under xml.
            Notify<SolutionDefinition, string>(solution, solution.TemplateFiles.Enum().Count(), notifications, t => t.Name);
        }
    }
}
