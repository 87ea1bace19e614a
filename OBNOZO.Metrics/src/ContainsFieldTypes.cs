/*
 * Sums the FieldType elements found inside FieldTypes elements across the solution's template
 * files under the xml location, and reports one total per solution.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using System;
using System.Linq;
using System.Xml;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(FarmStabilityGroup), CheckId = "SPM040102", DisplayName = "Field Types", ShortName = "Field Types",
    Description = "Counts the number of field types in the solution. Field types impact the farm because they are visible in the whole farm in all site collections. It is not possible to hide field types from specific site collections.",
    Message = "Solution '{0}' contains {1} FieldTypes",
    Remarks = "The metric searches for templates files in folder 'xml' which start with 'fldtypes_'. Within these files the metric searches for appearances of xml nodes <FieldTypes><FieldType>.",
    SharePointVersion = new string[] { "12", "14", "15", "16" }, Unit = MetricUnit.Count, Aggregation = MetricAggregation.Sum)]
    public class ContainsFieldTypes : Metric<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            int value = 0;
            try
            {
                // Location is lowercased first, so the prefix test ignores case.
                foreach (var templateFile in solution.TemplateFiles.Enum().Where(t => t.Location.ToLower().StartsWith("xml\\")))
                {
                    try
                    {
                        // A file that fails to load or parse is skipped and adds nothing; for
                        // example, files with 3 and 2 matches plus one broken file give 5.
                        XmlDocument doc = new XmlDocument();
                        doc.Load(templateFile.ManifestFile);
                        value += doc.SelectNodes("//FieldTypes/FieldType").Count;
                    }
                    catch { }
                }
            }
            catch { }

            // If enumerating the template files throws, the outer catch keeps the partial sum and
            // Notify still reports it.
            Notify<SolutionDefinition>(solution, value, notifications);
        }
    }
}
