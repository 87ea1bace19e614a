/*
 * Counts an add-in's files for the extensions listed in an array, here only .swf, and reports that
 * number for the add-in.
 */
namespace OBNOZO.Metrics
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Metrics;
    using OBNOZO.Sdk.Model.Apps;
    using OBNOZO.Sdk.SPAddins;

    [MetricMetadata(
        typeof(AppWebFileTypesGroup),
        CheckId = "SPM010812",
        DisplayName = "Flash",
        ShortName = "Flash",
        Description = "Counts the number of Flash files in an App.",
        Message = "App '{0}' contains {1} Flash files",
        SharePointVersion = new[] { "15", "16" },
        Unit = MetricUnit.Integer,
        Aggregation = MetricAggregation.Sum)]
    public class NumberOfFlashFiles : Metric<AppDefinition>
    {
        public override void Visit(AppDefinition app, NotificationCollection notifications)
        {
            // The whole array goes to Utilities.CountNumberOfFiles, so adding more extensions here
            // widens what is counted.
            var extensions = new[] { ".swf" };
            // Unlike the feature metrics, this call passes no label selector to Notify.
            this.Notify(app, Utilities.CountNumberOfFiles(app, extensions), notifications);
        }
    }
}
