/*
 * Wraps one group of report notifications that share a key and presents it as one check's result.
 * Descriptive fields such as name, check id, help and severity come from the group's first
 * notification, and severity counts are totalled across the whole group. Filtering by concrete
 * notification subtype feeds the metric, inventory, rule and dependency sections, which are then
 * regrouped through GroupByMany. Metric rows are flattened into JSON for charts. Only OrderID is
 * cached, so every other property re-enumerates the group on each read. A group is built from a
 * grouping, or from its parts: the header fields and the typed lists may be set, and those left
 * unset come from the notifications.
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
        private IEnumerable<NotificationViewModel> _notifications;
        private string _checkId, _visitorDisplayName, _visitorCategoryName, _visitorCategoryDescription, _description, _help;
        private IEnumerable<DependencyNotificationViewModel> _dependencyNotifications;
        private IEnumerable<MetricNotificationViewModel> _metricNotifications;
        private IEnumerable<InventoryNotificationViewModel> _inventoryNotifications;

        public VisitorGroupResultViewModel(IGrouping<string, NotificationViewModel> notifications)
        {
            // The grouping is stored as given and enumerated lazily, so every property reflects
            // its current contents. Every First() call below throws InvalidOperationException if
            // the group is empty.
            this._notifications = notifications;
        }

        public VisitorGroupResultViewModel()
        {
        }

        /// <summary>
        /// A group at position index among its siblings.
        /// </summary>
        public VisitorGroupResultViewModel(IEnumerable<NotificationViewModel> notifications, int index)
        {
            this._notifications = notifications;
            this.Index = index;
        }

        public VisitorGroupResultViewModel(IEnumerable<NotificationViewModel> notifications, string visitorCategoryName, int index)
            : this(notifications, index)
        {
            this._visitorCategoryName = visitorCategoryName;
        }

        public VisitorGroupResultViewModel(string visitorCategoryName, string visitorType, string visitorCategoryDescription, IEnumerable<NotificationViewModel> notifications)
        {
            this._notifications = notifications;
            this._visitorCategoryName = visitorCategoryName;
            this.VisitorType = visitorType;
            this._visitorCategoryDescription = visitorCategoryDescription;
        }

        public int Index { get; set; }
        public string SeveritiesText { get; set; }
        public string GroupText { get; set; }
        public int NumberOfViolations { get; set; }
        public string Analyzer { get; set; }
        public string LearnMoreLink { get; set; }
        public string VisitorCategoryID { get; set; }
        public string VisitorDependencyType { get; set; }
        public int VisitorDependencyTypeIndex { get; set; }

        /// <summary>
        /// Each Replace removes every occurrence of its prefix, wherever it appears in the name.
        /// For example, "Metrics.Files" becomes "Files".
        /// </summary>
        public string ID { get { return Notifications.First().VisitorCategoryName.Replace("Inventory.", String.Empty).Replace("Metrics.", string.Empty).Replace("CoreResults.", String.Empty).Replace("Script.", string.Empty); } }
        public string Name { get { return VisitorCategoryName; } }
        public string VisitorCategoryName { get { return _visitorCategoryName ?? Notifications.First().VisitorCategoryName; } set { _visitorCategoryName = value; } }
        private string _visitorType;
        public string VisitorType { get { return _visitorType ?? Notifications.First().VisitorType; } set { _visitorType = value; } }
        public string VisitorCategoryDescription { get { return _visitorCategoryDescription ?? Notifications.First().VisitorCategoryDescription; } set { _visitorCategoryDescription = value; } }
        public string DisplayName { get { return VisitorDisplayName; } }
        public string VisitorDisplayName { get { return _visitorDisplayName ?? Notifications.First().VisitorDisplayName; } set { _visitorDisplayName = value; } }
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
        public string CheckId { get { return _checkId ?? Notifications.First().CheckId; } set { _checkId = value; } }
        public string Severity { get { return Notifications.First().Severity.ToString(); } }
        public string Description { get { return _description ?? Notifications.First().VisitorDescription; } set { _description = value; } }
        public string Help { get { return _help ?? Notifications.First().Help; } set { _help = value; } }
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
        public IEnumerable<NotificationViewModel> Notifications { get { return _notifications; } set { _notifications = value; } }
        /// <summary>
        /// Where with an is test followed by Cast keeps only notifications of that subtype and
        /// drops the rest. The result is lazy and is rebuilt on every access.
        /// </summary>
        public IEnumerable<DependencyNotificationViewModel> DependencyNotifications { get { return _dependencyNotifications ?? Notifications.Where(x => x is DependencyNotificationViewModel).Cast<DependencyNotificationViewModel>(); } set { _dependencyNotifications = value; } }
        public IEnumerable<MetricNotificationViewModel> MetricNotifications { get { return _metricNotifications ?? Notifications.Where(x => x is MetricNotificationViewModel).Cast<MetricNotificationViewModel>(); } set { _metricNotifications = value; } }
        public IEnumerable<InventoryNotificationViewModel> InventoryNotifications { get { return _inventoryNotifications ?? Notifications.Where(x => x is InventoryNotificationViewModel).Cast<InventoryNotificationViewModel>(); } set { _inventoryNotifications = value; } }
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
