/*
 * Turns an analysis result and its rule, dependency, metric and inventory notifications into
 * report data: JSON for dependency statistics, the package tree and the filter panel, a chart
 * image of the severity breakdown, and plain totals. Severities builds one entry per severity enum
 * name with per-category counts, and ChartImageSeverities renders those same figures, so both read
 * the notification collections at call time. BuildHierarchy recurses through serialized trees and
 * nodes and queries the dependency notifications for each node's incoming and outgoing counts and
 * codes. Which filters and values appear depends on AnalysisType, and kinds without a filter get
 * null value lists.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Sdk.Reports;

namespace OBNOZO.Reports.Engine
{
    public partial class AnalysisResultReportViewModel : ReportViewModel
    {
        #region json methods

        /// <summary>
        /// Notifications without a source identifier are dropped first. The rest are grouped by
        /// source and then target identifier through GroupByMany and flattened. Each target group
        /// becomes one entry with the source as package, the target as visitor name and the
        /// group's size as count. AppendMissingStatistics runs on that list before serialization.
        /// The two flags are not read here.
        /// </summary>
        string BuildDependencyStatisticsJson(bool external, bool sharePoint)
        {

            return
                        ToJSON(AppendMissingStatistics(DependencyNotifications
                        .Where(x => x.SourceElementId != null)
                        .GroupByMany(x => x.SourceElementId, x => x.TargetElementId)
                        .ToList()
                        .SelectMany(x => x.SubGroups, (s, x) => new StatisticsDataViewModel() { PackageName = s.Key.ToString(), VisitorName = x.Key.ToString(), Count = x.Count }).ToList()));
        }

        /// <summary>
        /// Returns three strings: a PNG data URI, then the width and height used to render it, e.g.
        /// ["data:image/png;base64,...", "980", "250"]. Nothing is added before rendering returns,
        /// so any exception is swallowed and yields an empty array.
        /// </summary>
        public string[] ChartImageSeverities
        {
            get
            {
                List<string> charts = new List<string>();
                try
                {
                    TemplateBundle bundle;
                    ContentGroup group;
                    ContentItem item;
                    int width = 980, height = 250;

                    bundle = new TemplateBundle();
                    bundle.Name = "Rule Occurrence Count";
                    // Severities is rebuilt on every read. Each severity becomes a group, and each
                    // of its categories, ordered by OrderID, becomes an entry whose Position
                    // carries that category's count.
                    foreach (var x in Severities)
                    {
                        group = new ContentGroup();
                        group.Title = x.DisplayName;
                        bundle.Items.Add(group);
                        foreach (var y in x.Categories.OrderBy(c => c.OrderID))
                        {
                            item = new ContentItem();
                            item.Text = y.DisplayName;
                            item.Position = y.Count;
                            group.Entries.Add(item);
                        }
                    }
                    
                    {

                        string base64String = Convert.ToBase64String(ChartRenderer.RenderDoughnutChart("line", bundle, width, height, true));

                        charts.Add("data:image/png;base64," + base64String);
                        charts.Add(width.ToString());
                        charts.Add(height.ToString());
                    }
                }catch(Exception)
                {

                }
                return charts.ToArray();
            }
        }

        

        public string HierarchyAsJSON
        {
            get
            {
                // Level 0 makes the first layer of file nodes packages. BuildPackageNameFilter is
                // called only for the top-level nodes returned here.
                var nodes = BuildHierarchy(analysisResult.ModellTree, 0);
                foreach (var node in nodes)
                {
                    node.BuildPackageNameFilter();
                }
                return ToJSON(nodes);
            }
        }



        /// <summary>
        /// Each recursion step builds two layers. Every serialized tree under parent becomes a
        /// package node, and every serialized node in that tree becomes a child carrying dependency
        /// data. That child's own Items come from recursing into it with level+1. Only nodes
        /// created at level 0 get IsPackage. Each child scans DependencyNotifications three times,
        /// so the work grows with nodes times notifications.
        /// </summary>
        private List<HierarchyNode> BuildHierarchy( SerializedNode parent,int level)
        {
            List<HierarchyNode> root = new List<HierarchyNode>();
            HierarchyNode node;
            foreach (var tree in parent.SerializedTrees)
            {
                var packageNode = new HierarchyNode()
                {
                    Name = tree.Name,
                    Type = "package",
                    ItemType="package",
                    Items = new List<HierarchyNode>()
                };
                root.Add(packageNode);
                foreach (var item in tree.SerializedNodes)
                {

                    node = new HierarchyNode();
                    if (level == 0)
                    {
                        node.IsPackage = true;

                    }
                    node.Name = item.Name;
                    // A file 'Default.aspx' yields Type 'file text'. An '.xml' file yields 'file '
                    // with a trailing space, because GetExtension returns an empty string for it.
                    node.Type = "file " + GetExtension(item.FileName,item.Type);
                    node.ItemType = item.Type;
                    node.ID = item.DependencyUniqueIdentifier;
                    node.Incoming = CountIncoming(item.DependencyUniqueIdentifier);
                    node.Outgoing = CountOutgoing(item.DependencyUniqueIdentifier);
                    node.AddDependencyTypes(GetDependencyGroupKeys(item.DependencyUniqueIdentifier));
                    packageNode.Items.Add(node);
                    // The node is already in its package's list, so the recursion fills the same
                    // object the package holds.
                    node.Items = BuildHierarchy(item, level + 1);
                }
            }


            return root;
        }

        private List<string> GetDependencyGroupKeys(string dependent)
        {
            // Returns the distinct codes of notifications that start at this node, in the order
            // each code first appears: codes X, Y, X give [X, Y]. Incoming notifications do not
            // contribute.
            return DependencyNotifications.Where(x => x.SourceElementId == dependent).GroupBy(x => x.CheckId).Select(g => g.First().CheckId).ToList();
        }



        /// <summary>
        /// Maps a file's last extension, compared in lower case, to a type label. The type argument
        /// is consulted only when the extension matches no case. For example, 'Site.Master' gives
        /// 'file-script', and 'Styles' with type 'SerializedSolutionFolder' gives 'folder'.
        /// </summary>
        public string GetExtension(string filename, string type)
        {
            string ext = "";
            // A null filename makes Contains throw. The catch leaves ext empty, so the type
            // fallback decides the label.
            try
            {
                if (filename.Contains("."))
                {
                    // LastIndexOf finds the final dot, so 'app.web.config' yields '.config'.
                    ext = filename.Substring(filename.LastIndexOf(".")).ToLower();

                }
            }
            catch
            {

            }

            switch (ext)
            {

                case ".cs":
                    return "cs";
                case ".config":
                    return "config";
                case ".aspx":
                case ".ascx":
                case ".asax":
                case ".htm":
                case ".html":
                case ".svc":
                case ".txt":
                    return "text";

                case ".css":
                case ".xsd":
                    return "sqlserver file-sql";


                case ".js":
                case ".json":
                case ".master":
                    return "file-script";
                case ".vb":
                case ".vbs":
                    return "file-script";
                case ".aptx":
                    return "cpp";
                case ".xml":
                case ".xaml":
                    // XML and XAML get an empty label, which differs from the 'file' label that
                    // unknown extensions reach through the default branch.
                    return "";
                default:
                    switch (type)
                    {
                        case "SerializedProjectItem":

                            return "ext-csproj";
                        case "SerializedSolutionFolder":

                            return "folder";
                        default:
                            return "file";
                    }
            }
        }

        /// <summary>
        /// Counts notifications leaving id. With notifications A→B and A→C, CountOutgoing(A) is 2
        /// and CountIncoming(B) is 1. Repeated notifications between the same pair each count.
        /// </summary>
        private int CountOutgoing(string id)
        {
            return DependencyNotifications.Where(x => x.SourceElementId == id).Count();
        }

        private int CountIncoming(string id)
        {
            return DependencyNotifications.Where(x => x.TargetElementId == id).Count();
        }

        /// <summary>
        /// Rule lists the severity filter before the code filter, and All lists code before
        /// severity. Dependency adds a caption filter of source identifiers, while Inventory and
        /// Metric offer only codes. Any other kind serializes an empty list.
        /// </summary>
        public override string ReportFilterAsJSON
        {
            get
            {
                List<ReportFilter> filters = new List<ReportFilter>();
                switch (this.AnalysisType)
                {
                    case Sdk.Reports.AnalysisType.Rule:
                        filters.Add(new ReportFilter() { FilterID="severity", FilterName = "severity", Tooltip = "Severity", FilterValues = GetSeverityFilterValues() });
                        filters.Add(new ReportFilter() { FilterID = "code", FilterName = "Codes", Tooltip = "Select one or some category type to see relative results.", FilterValues = GetNotificationFilterValues() });
                        break;
                    case Sdk.Reports.AnalysisType.Dependency:
                        filters.Add(new ReportFilter() { FilterID = "code", FilterName = "Codes", Tooltip = "Select one or some category type to see relative results.", FilterValues = GetNotificationFilterValues() });
                        filters.Add(new ReportFilter() { FilterID = "caption", FilterName = "Captions", Tooltip = "Select one or some element to see relative results.", FilterValues = GetDependencyFilterValues() });
                        break;
                    case Sdk.Reports.AnalysisType.Inventory:
                        filters.Add(new ReportFilter() { FilterID = "code", FilterName = "Codes", Tooltip = "Select one or some category type to see relative results.", FilterValues = GetNotificationFilterValues() });
                        break;
                    case Sdk.Reports.AnalysisType.Metric:
                        filters.Add(new ReportFilter() { FilterID = "code", FilterName = "Codes", Tooltip = "Select one or some category type to see relative results.", FilterValues = GetNotificationFilterValues() });
                        break;
                    case Sdk.Reports.AnalysisType.All:
                        filters.Add(new ReportFilter() { FilterID = "code", FilterName = "Codes", Tooltip = "Select one or some category type to see relative results.", FilterValues = GetNotificationFilterValues() });
                        filters.Add(new ReportFilter() { FilterID = "severity", FilterName = "severity", Tooltip = "Severity", FilterValues = GetSeverityFilterValues() });
                        break;
                    default:
                        break;
                }
                return ToJSON(filters);
            }

        }

       

        #region logic


        /// <summary>
        /// For Rule and All, there is one value per severity present among rule notifications,
        /// sorted by the enum's order, with the id taken from IDStorage under 'severity'. All also
        /// appends an entry with an empty name when none exists, so its list is never empty. Rule
        /// returns an unmaterialized query, which reads the notifications when enumerated. Other
        /// kinds return null.
        /// </summary>
        internal IEnumerable<FilterValue> GetSeverityFilterValues()
        {
            OBNOZO.Sdk.Reports.AnalysisType analysisType = this.AnalysisType;
            switch (analysisType)
            {
                case OBNOZO.Sdk.Reports.AnalysisType.All:
                    List<FilterValue> values = this.RuleNotifications.GroupBy(x => x.Severity)
                        .OrderBy(x => x.Key)
                        .Select(x => new FilterValue() { Name = x.Key.ToString(), Value = IDStorage.GetID("severity", x.Key.ToString()) })
                        .ToList();
                    if (!values.Any(x => x.Name == ""))
                    {
                        values.Add(new FilterValue() { Name = "", Value = IDStorage.GetID("severity", "") });
                    }
                    return values;
                case OBNOZO.Sdk.Reports.AnalysisType.Dependency:
                    return null;
                case OBNOZO.Sdk.Reports.AnalysisType.Inventory:
                    return null;
                case OBNOZO.Sdk.Reports.AnalysisType.Metric:
                    return  null;
                case OBNOZO.Sdk.Reports.AnalysisType.Rule:
                    return this.RuleNotifications.GroupBy(x => x.Severity)
                        .OrderBy(x => x.Key)
                        .Select(x => new FilterValue() { Name = x.Key.ToString(), Value = IDStorage.GetID("severity", x.Key.ToString()) });
                default:
                    return null;
            }
        }
        /// <summary>
        /// Null notifications are skipped, and the rest are grouped by check ID. Two notifications
        /// with the same check ID but different visitor names therefore give one value, named
        /// after the first name seen.
        /// </summary>
        IEnumerable<FilterValue> BuildNotificationFilterValues(NotificationViewModel[] notifications)
        {
            return notifications.Where(x => x != null)
                 .GroupBy(x => x.CheckId)
                 .Select(g => new FilterValue() { Name = g.First().VisitorDisplayName, Value = IDStorage.GetID("code", g.First().CheckId) });
        }

        /// <summary>
        /// For All, the four kinds are merged with Union, where FilterValueComparer decides which
        /// values are equal, and the result is sorted by Name. Single kinds return their own values
        /// unsorted.
        /// </summary>
        IEnumerable<FilterValue> GetCheckIdFilterValues()
        {
            switch (this.AnalysisType)
            {
                case OBNOZO.Sdk.Reports.AnalysisType.All:
                    return BuildNotificationFilterValues(this.RuleNotifications)
                        .Union(BuildNotificationFilterValues(this.DependencyNotifications), new FilterValueComparer()).Union(
                        BuildNotificationFilterValues(this.MetricNotifications), new FilterValueComparer())
                        .Union(
                        BuildNotificationFilterValues(this.InventoryNotifications), new FilterValueComparer()).OrderBy(x => x.Name);
                case OBNOZO.Sdk.Reports.AnalysisType.Dependency:
                    return BuildNotificationFilterValues(this.DependencyNotifications);
                case OBNOZO.Sdk.Reports.AnalysisType.Inventory:
                    return BuildNotificationFilterValues(this.InventoryNotifications);
                case OBNOZO.Sdk.Reports.AnalysisType.Metric:
                    return BuildNotificationFilterValues(this.MetricNotifications);
                case OBNOZO.Sdk.Reports.AnalysisType.Rule:
                    return BuildNotificationFilterValues(this.RuleNotifications);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Only Dependency gets values here: one per distinct source identifier, shown under that
        /// identifier itself, with the id taken from IDStorage under 'caption' (0 for notifications
        /// without one).
        /// </summary>
        IEnumerable<FilterValue> GetDependencyFilterValues()
        {
            OBNOZO.Sdk.Reports.AnalysisType analysisType = this.AnalysisType;
            if(analysisType == OBNOZO.Sdk.Reports.AnalysisType.Dependency)
            {
                return
                        this.DependencyNotifications.GroupBy(x => x.SourceElementId)
                        .Select(x => new FilterValue() { Name = x.First().SourceElementId, Value = IDStorage.GetID("caption", x.Key) });
            }

            return null;
        }

        /// <summary>
        /// Groups by visitor name rather than check ID, so codes that share a name merge into one
        /// value, whose id is requested under 'code' using that name. Every array element must be
        /// non-null, since its name is read.
        /// </summary>
        IEnumerable<FilterValue> GroupNotificationFilterValues(NotificationViewModel[] notifications)
        {
            return
                        notifications.GroupBy(x => x.VisitorDisplayName)
                        .Select(x => new FilterValue() { Name = x.First().VisitorDisplayName, Value = IDStorage.GetID("code", x.Key.ToString()) });
        }


        /// <summary>
        /// For All, the four caption-grouped results are merged with FilterValueComparer and sorted
        /// by Name. Single kinds are returned unsorted.
        /// </summary>
        internal IEnumerable<FilterValue> GetNotificationFilterValues()
        {
            OBNOZO.Sdk.Reports.AnalysisType analysisType = this.AnalysisType;
            switch (analysisType)
            {
                case OBNOZO.Sdk.Reports.AnalysisType.All:
                    return GroupNotificationFilterValues(this.RuleNotifications)
                        .Union(GroupNotificationFilterValues(this.DependencyNotifications), new FilterValueComparer()).Union(
                        GroupNotificationFilterValues(this.MetricNotifications), new FilterValueComparer())
                        .Union(
                        GroupNotificationFilterValues(this.InventoryNotifications), new FilterValueComparer()).OrderBy(x => x.Name);
                case OBNOZO.Sdk.Reports.AnalysisType.Dependency:
                    return GroupNotificationFilterValues(this.DependencyNotifications);
                case OBNOZO.Sdk.Reports.AnalysisType.Inventory:
                    return GroupNotificationFilterValues(this.InventoryNotifications);
                case OBNOZO.Sdk.Reports.AnalysisType.Metric:
                    return GroupNotificationFilterValues(this.MetricNotifications);
                case OBNOZO.Sdk.Reports.AnalysisType.Rule:
                    return GroupNotificationFilterValues(this.RuleNotifications);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Only for Rule: one object per Visitor, listing that visitor's distinct codes with each
        /// code used as both id and caption. For example, visitor V with codes C1, C1, C2 gives
        /// {filter: V, values: [C1/C1, C2/C2]}.
        /// </summary>
        IEnumerable<object> GetRuleFilterPairs()
        {
            OBNOZO.Sdk.Reports.AnalysisType analysisType = this.AnalysisType;
            switch (analysisType)
            {
                case OBNOZO.Sdk.Reports.AnalysisType.All:
                    return null;
                case OBNOZO.Sdk.Reports.AnalysisType.Dependency:
                    return null;
                case OBNOZO.Sdk.Reports.AnalysisType.Inventory:
                    return null;
                case OBNOZO.Sdk.Reports.AnalysisType.Metric:
                    return null;
                case OBNOZO.Sdk.Reports.AnalysisType.Rule:
                    return this.RuleNotifications.GroupBy(x => x.VisitorName)
                        .Select(g => new { filter = g.Key, values = g.GroupBy(c => c.CheckId).Select(x => new { id = x.Key, caption = x.Key }) });
                default:
                    return null;
            }
        }

        #endregion

        /// <summary>
        /// Produces one entry per Severity value, by its name, in declaration order, including
        /// severities with no notifications; the aliases of a value add no entry. AllCount is the total of all rule notifications, and Count is
        /// those whose severity name matches. For example, 10 notifications with 3 of one severity
        /// give Count 3 and AllCount 10.
        /// </summary>
        public List<SeverityViewModel> Severities
        {
            get
            {
                var result = new List<SeverityViewModel>();
                var sev = Enum.GetValues(typeof(OBNOZO.Sdk.Severity)).Cast<OBNOZO.Sdk.Severity>().Distinct().Select(s => s.ToString()).ToArray();
                for (int i = 0; i < sev.Length; i++)
                {
                    var sv = sev[i];
                    // The filter tests each category's AllCount, which holds the severity's total.
                    // Categories whose own Count is zero therefore still appear whenever the
                    // severity has any notifications.
                    result.Add(new SeverityViewModel() { Name = sv, DisplayName = sv, Description = GetSeverityDescription(sv), AllCount = this.RuleNotifications.Count(), Count = this.RuleNotifications.Count(x => x.Severity.ToString() == sv), Categories = BuildSeverityCategories(sv, this.RuleNotifications.Count(x => x.Severity.ToString() == sv)).Where(c => c.AllCount > 0).ToList() });
                }
                return result;
            }
        }

        /// <summary>
        /// A severity with no notifications gets an empty list. Otherwise every rule visitor group
        /// adds one category, counting its notifications of this severity, with count as AllCount,
        /// so Count/AllCount is the group's share. The categories are sorted by OrderID.
        /// </summary>
        private List<SeverityCategory> BuildSeverityCategories(string severity, int count)
        {
            List<SeverityCategory> categories = new List<SeverityCategory>();
            if (count > 0)
            {
                foreach (var visitorGroup in this.RuleVisitorGroups)
                {
                    categories.Add(new SeverityCategory(severity) { DisplayName = visitorGroup.Name, Description = visitorGroup.VisitorCategoryDescription, Count = visitorGroup.RuleNotifications.Count(x => x.Severity.ToString() == severity), AllCount = count, OrderID = visitorGroup.OrderID });
                }
            }
            return categories.OrderBy(c => c.OrderID).ToList();
        }

        private string GetSeverityDescription(string name)
        {
            // The name always comes from Enum.GetNames, so GetField finds the matching field. Its
            // DescriptionAttribute text is used when present, and the enum name is the fallback.
            var attributes = (System.ComponentModel.DescriptionAttribute[])(typeof(OBNOZO.Sdk.Severity).GetField(name).GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false));
            if (attributes.Length > 0)
                return attributes[0].Description;

            return name;
        }



        #endregion

        /// <summary>
        /// These totals come straight from the analysis result, not from recounting the
        /// notification collections used by Severities.
        /// </summary>
        public virtual int CriticalErrors
        {
            get { return analysisResult.NumberOfCriticalErrors; }
        }

        public virtual int Errors
        {
            get { return analysisResult.NumberOfErrors; }
        }

        public virtual int CriticalWarnings
        {
            get { return analysisResult.NumberOfCriticalWarnings; }
        }

        public virtual int Warnings
        {
            get { return analysisResult.NumberOfWarnings; }
        }

        public virtual int Information
        {
            get { return analysisResult.NumberOfInformations; }
        }

        public int NumberOfPackages
        {
            get { return analysisResult.NumberOfPackages; }
        }

        public int AnalyzedElements
        {
            get { return analysisResult.AnalyzedElements; }
        }

        public int AppliedRuleVisitors
        {
            get { return analysisResult.AppliedRuleVisitors; }
        }

        /// <summary>
        /// Exceptions is counted anew on every read.
        /// </summary>
        public int NumberOfExceptions
        {
            get { return Exceptions.Count(); }
        }
    }
}
