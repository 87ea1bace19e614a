/*
 * Counts the .xap files of an app and reports that count as a summed metric for SharePoint
 * versions 15 and 16.
 */
using System;

using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Apps;
using OBNOZO.Sdk.SPAddins;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(AppWebFileTypesGroup), CheckId = "SPM010811", DisplayName = "Silverlight", ShortName = "Silverlight", Description = "Counts the number of Silverlight files in an App.", Message = "App '{0}' contains {1} Silverlight files", SharePointVersion = new string[] { "15", "16" }, Unit = MetricUnit.Count, Aggregation = MetricAggregation.Sum)]
    public class NumberOfSilverlightFiles : Metric<AppDefinition>
    {
        public override void Visit(AppDefinition app, NotificationCollection notifications)
        {
            // The extension keeps its leading dot, unlike the line-count metrics, which pass bare
            // extensions such as "js".
            string[] extensions = new string[] { ".xap" };
            Notify(app, app.CountNumberOfFiles(extensions), notifications);
        }
    }
}
