/*
 * Counts the .master files of an app and reports the number through Notify for SharePoint versions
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
    [MetricMetadata(typeof(AppWebFileTypesGroup), CheckId = "SPM010806", DisplayName = "Master", ShortName = "Master", Description = "Counts the number of Master files in an App.", Message = "App '{0}' contains {1} Master files", SharePointVersion = new string[] { "15", "16" }, Unit = MetricUnit.Count, Aggregation = MetricAggregation.Sum)]
    public class NumberOfMasterFiles : Metric<AppDefinition>
    {
        public override void Visit(AppDefinition app, NotificationCollection notifications)
        {
            // CountNumberOfFiles receives a one-element array, so the result is the number of
            // files it matches for .master alone.
            string[] extensions = new string[] { ".master" };
            Notify(app, app.CountNumberOfFiles(extensions), notifications);
        }
    }
}
