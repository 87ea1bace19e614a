/*
 * Counts the .css files of an app; the figure is reported per app and summed when results are
 * aggregated.
 */
using System;

using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Apps;
using OBNOZO.Sdk.SPAddins;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(AppWebFileTypesGroup), CheckId = "SPM010804", DisplayName = "CSS", ShortName = "CSS", Description = "Counts the number of CSS files in an App.", Message = "App '{0}' contains {1} CSS files", SharePointVersion = new string[] { "15", "16" }, Unit = MetricUnit.Count, Aggregation = MetricAggregation.Sum)]
    public class NumberOfCSSFiles : Metric<AppDefinition>
    {
        public override void Visit(AppDefinition app, NotificationCollection notifications)
        {
            // A new array is built on each Visit call, so Visit keeps no state between one app and
            // the next.
            string[] extensions = new string[] { ".css" };
            Notify(app, app.CountNumberOfFiles(extensions), notifications);
        }
    }
}
