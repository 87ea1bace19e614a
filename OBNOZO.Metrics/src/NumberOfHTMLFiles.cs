/*
 * Counts an app's HTML files under both common extensions and reports the total under check
 * SPM010802.
 */
using System;

using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Apps;
using OBNOZO.Sdk.SPAddins;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(AppWebFileTypesGroup), CheckId = "SPM010802", DisplayName = "HTML", ShortName = "HTML", Description = "Counts the number of HTML files in an App.", Message = "App '{0}' contains {1} HTML files", SharePointVersion = new string[] { "15", "16" }, Unit = MetricUnit.Count, Aggregation = MetricAggregation.Sum)]
    public class NumberOfHTMLFiles : Metric<AppDefinition>
    {

        public override void Visit(AppDefinition app, NotificationCollection notifications)
        {
            // Both .htm and .html are listed so that files with either extension enter the one
            // count passed to Notify.
            string[] extensions = new string[] { ".htm", ".html" };
            Notify(app, app.CountNumberOfFiles(extensions), notifications);
        }
    }
}
