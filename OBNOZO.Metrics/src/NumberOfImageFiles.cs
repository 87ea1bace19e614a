/*
 * Counts the image files of an app by extension and reports the total, summed across apps, under
 * the app web file types group.
 */
using System;

using OBNOZO.Sdk;
using OBNOZO.Sdk.Metrics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Apps;
using OBNOZO.Sdk.SPAddins;

namespace OBNOZO.Metrics
{
    [MetricMetadata(typeof(AppWebFileTypesGroup), CheckId = "SPM010805", DisplayName = "Images", ShortName = "Images", Description = "Counts the number of images in an App.", Message = "App '{0}' contains {1} image files", SharePointVersion = new string[] { "15", "16" }, Unit = MetricUnit.Count, Aggregation = MetricAggregation.Sum)]
    public class NumberOfImageFiles : Metric<AppDefinition>
    {
        public override void Visit(AppDefinition app, NotificationCollection notifications)
        {
            // Only these four extensions are passed, each with its leading dot; another image type
            // would need its own entry here.
            string[] extensions = new string[] { ".png", ".gif", ".jpg", ".bmp" };
            Notify(app, app.CountNumberOfFiles(extensions), notifications);
        }
    }
}
