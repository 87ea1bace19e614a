/*
 * Counts the .js files of an app and reports the result, summed over apps, for SharePoint versions
 * 15 and 16.
 */
using System;

using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Apps;
using OBNOZO.Sdk.SPAddins;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(AppWebFileTypesGroup), CheckId = "SPM010803", DisplayName = "JavaScript", ShortName = "JavaScript", Description = "Counts the number of JavaScript files in an App.", Message = "App '{0}' contains {1} JavaScript files", SharePointVersion = new string[] { "15", "16" }, Unit = MetricUnit.Count, Aggregation = MetricAggregation.Sum)]
    public class NumberOfJavaScriptFiles : Metric<AppDefinition>
    {
        public override void Visit(AppDefinition app, NotificationCollection notifications)
        {
            // The dot-prefixed form matches the other app metrics; LinesOfJSCode passes a bare
            // "js" to a different helper instead.
            string[] extensions = new string[] { ".js" };
            Notify(app, app.CountNumberOfFiles(extensions), notifications);
        }
    }
}
