/*
 * The metric part of an analysis result, saved as its own file of the project: categories,
 * visitors, notifications, suppressed notifications and the metric visitors that were applied. The
 * constructor takes the arrays from a result by reference; reading a project copies them back onto
 * one.
 */
namespace OBNOZO.Engine.PortableSerializer
{
    public class OBNOZOMetricResults
    {
        /// <summary>
        /// Leaves every member null; XmlSerializer fills them in.
        /// </summary>
        public OBNOZOMetricResults()
        {
        }

        public OBNOZOMetricResults(OBNOZOAnalysisResult result)
        {
            this.MetricCategories = result.MetricCategories;
            this.MetricVisitors = result.MetricVisitors;
            this.MetricNotifications = result.MetricNotifications;
            this.SuppressedMetricNotifications = result.SuppressedMetricNotifications;
            this.LoadedMetricVisitors = result.LoadedMetricVisitors;
        }

        public SerializedMetricCategory[] MetricCategories { get; set; }
        public SerializedMetricVisitor[] MetricVisitors { get; set; }
        public SerializedMetricNotification[] MetricNotifications { get; set; }
        public SerializedMetricNotification[] SuppressedMetricNotifications { get; set; }
        public SerializedLoadedVisitor[] LoadedMetricVisitors { get; set; }
    }
}
