/*
 * Counts the .aspx pages of an app and reports the number under the app web file types group named
 * in the metadata.
 */
using System;

using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Apps;
using OBNOZO.Sdk.SPAddins;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(AppWebFileTypesGroup), CheckId = "SPM010801", DisplayName = "ASPX", ShortName = "ASPX", Description = "Counts the number of ASPX files in an App.", Message = "App '{0}' contains {1} ASPX files", SharePointVersion = new string[] { "15", "16" }, Unit = MetricUnit.Count, Aggregation = MetricAggregation.Sum)]
    public class NumberOfASPXFiles : Metric<AppDefinition>
    {
        public override void Visit(AppDefinition app, NotificationCollection notifications)
        {
            // Only .aspx is passed, with its leading dot, in the same form the other app file type
            // metrics use.
            string[] extensions = new string[] { ".aspx" };
            Notify(app, app.CountNumberOfFiles(extensions), notifications);
        }
    }
}
