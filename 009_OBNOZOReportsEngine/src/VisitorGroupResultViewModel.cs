/*
 * Wraps one group of report notifications that share a key and presents it as one check's result.
 * Descriptive fields such as name, check id, help and severity come from the group's first
 * notification, and severity counts are totalled across the whole group. Filtering by concrete
 * notification subtype feeds the metric, inventory, rule and dependency sections, which are then
 * regrouped through GroupByMany. Metric rows are flattened into JSON for charts. Only OrderID is
 * cached, so every other property re-enumerates the group on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using System.Text.RegularExpressions;

namespace OBNOZO.Reports.Engine
{
    public class VisitorGroupResultViewModel
    {
        private readonly IGrouping<string, NotificationViewModel> _notifications;

        public VisitorGroupResultViewModel(IGrouping<string, NotificationViewModel> notifications)
        {
            // The grouping is stored as given and enumerated lazily, so every property reflects
            // its current contents. Every First() call below throws InvalidOperationException if
            // the group is empty.
            this._notifications = notifications;
        }

        /// <summary>
        /// Each Replace removes every occurrence of its prefix, wherever it appears in the name.
        /// For example, "Metrics.Files" becomes "Files".
        /// </summary>
        public string ID { get { return Notifications.First().VisitorCategoryName.Replace("Inventory.", String.Empty).Replace("Metrics.", string.Empty).Replace("CoreResults.", String.Empty).Replace("Script.", string.Empty); } }
        public string Name { get { return Notifications.First().VisitorCategoryName; } }
        public string VisitorCategoryName { get { return Notifications.First().VisitorCategoryName; } }
        public string VisitorType { get { return Notifications.First().VisitorType; } }
        public string VisitorCategoryDescription { get { return Notifications.First().VisitorCategoryDescription; } }
        public string DisplayName { get { return Notifications.First().VisitorDisplayName; } }
        /// <summary>
        /// Caches the parsed order after the first read of OrderID.
        /// </summary>
        int? order;
        public int OrderID
        {
            get
            {
                if (order == null)
                {
                    int tempOrder;
                    // Removes letters, dots, spaces and underscores from CheckId, then parses what
                    // remains. For example, "AB 12.3" leaves "123" and gives 123. If any other
                    // character remains, such as a hyphen, TryParse fails and the order becomes 0,
                    // which is then cached like any other value.
                    int.TryParse(Regex.Replace(CheckId, "[A-Za-z\\. _]", String.Empty), out tempOrder);
                    order = tempOrder;
                }
                return (int)order;
            }
        }
        public string CheckId { get { return Notifications.First().CheckId; } }
        public string Severity { get { return Notifications.First().Severity.ToString(); } }
        public string Description { get { return Notifications.First().VisitorDescription; } }
        public string Help { get { return Notifications.First().Help; } }
        public string ConfigurationComment { get { return Notifications.First().ConfigurationCommentVisitor; } }
        /// <summary>
        /// Each count compares the severity's string form to an exact name, so a severity whose
        /// text differs in spelling or case is counted by none of these five properties.
        /// </summary>
        public int CriticalErrors { get { return Notifications.Count(x => x.Severity.ToString() == "CriticalError"); } }
        public int Errors { get { return Notifications.Count(x => x.Severity.ToString() == "Error"); } }
        public int Information { get { return Notifications.Count(x => x.Severity.ToString() == "Information"); } }
        public int CriticalWarnings { get { return Notifications.Count(x => x.Severity.ToString() == "CriticalWarning"); } }
        public int Warnings { get { return Notifications.Count(x => x.Severity.ToString() == "Warning"); } }
        public bool IsLegendVisible {
            get {
                // Hides the chart legend once the metric notifications fall into more than 10
                // severity groups; 10 or fewer keeps it visible.
                if (this.MetricNotifications.GroupByMany(x => x.Severity).Count() > 10)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        public IEnumerable<NotificationViewModel> Notifications { get { return _notifications; } }
        /// <summary>
        /// Where with an is test followed by Cast keeps only notifications of that subtype and
        /// drops the rest. The result is lazy and is rebuilt on every access.
        /// </summary>
        public IEnumerable<DependencyNotificationViewModel> DependencyNotifications { get { return Notifications.Where(x => x is DependencyNotificationViewModel).Cast<DependencyNotificationViewModel>(); } }
        public IEnumerable<MetricNotificationViewModel> MetricNotifications { get { return Notifications.Where(x => x is MetricNotificationViewModel).Cast<MetricNotificationViewModel>(); } }
        public IEnumerable<InventoryNotificationViewModel> InventoryNotifications { get { return Notifications.Where(x => x is InventoryNotificationViewModel).Cast<InventoryNotificationViewModel>(); } }
        public IEnumerable<GroupResult> InventoryNotificationsPerSolutionGroupedBySubtype { get { return InventoryNotifications.GroupByMany(x => x.Severity); } }
        public IEnumerable<RuleNotificationViewModel> RuleNotifications { get { return Notifications.Where(x => x is RuleNotificationViewModel).Cast<RuleNotificationViewModel>(); } }
        public IEnumerable<GroupResult> MetricNotificationsPerSubtypeGroupedBySolution
        {
            get
            {
                // Excludes only rows whose Number is zero, so negative values still take part
                // here, unlike in the property below.
                return MetricNotifications.Where(x => x.Number != 0).GroupByMany(x => x.Number,x=>x.Severity);
            }
        }

        public List<GroupResult> MetricNotificationsPerSolutionGroupedBySubtype
        {
            get
            {
                // Keeps only rows with a positive Number, so both zero and negative values are
                // dropped.
                return MetricNotifications.Where(x => x.Number > 0).GroupByMany(x=>x.VisitorDisplayName,x=>x.Severity).ToList();
            }
        }

        public List<GroupResult> NotificationsPerSolution
        {
            get
            {
                return Notifications.GroupByMany(x => x.Severity,x=>x.PackageName).ToList();
            }
        }

        public List<GroupResult> RuleNotificationsPerSolution
        {
            get
            {
                return RuleNotifications.GroupByMany(x => x.Severity, x => x.PackageName).ToList();
            }
        }


        public string MetricsGroupedBySolutionAsJSON
        {
            get
            {
                // Flattens the grouped metric rows, one per metric name and severity, into anonymous
                // objects holding the name, count and severity text. The CSS class and colour
                // names are built by prefixing the severity text with "style", "color" or
                // "colorreverse"; the order is the metric's position among the names. The list is
                // materialised before serialising.
                var metrics = MetricNotificationsPerSolutionGroupedBySubtype.SelectMany((x, i) => x.SubGroups.Select(y => new { metricName = x.Key.ToString(), metricCount = y.Count, metricSeverity = y.Key.ToString(), severityCssClass = "style" + y.Key.ToString(), severityColor = "color" + y.Key.ToString(), severityColorReversed = "colorreverse" + y.Key.ToString(), metricOrder = i })).ToList();
                // Raising MaxJsonLength to Int32.MaxValue keeps large reports from failing against
                // the serializer's default length limit.
                return new JavaScriptSerializer() { MaxJsonLength = Int32.MaxValue }.Serialize(metrics);
            }
        }

        /// <summary>
        /// Number of metrics found for this group
        /// </summary>        
        public int Number { get{ return MetricNotifications.Sum(x=>x.Number);}}
    }
}
