/*
 * Builds the report's metric and findings data from the analysis notifications. Metric
 * notifications are grouped by visitor category and feed two builders. GetMetricChartData makes
 * one chart per category, with one value for each pair of visitor and package. MetricGridData
 * makes a flat grid of sections, visitors and notifications that point at each other through IDs
 * from IDStorage.GetID. MetricData and MetricGridData pass their result through ToJSON and
 * SevenZipHelper.Compress on every read, and BuildFindingsGrid turns one group of
 * notifications into a TableGrid whose layout depends on flags and on the notification type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBNOZO.Engine.PortableSerializer;
using System.IO;
using System.Web.Script.Serialization;
using OBNOZO.Reports.Engine.Compression;
using System.Web;

namespace OBNOZO.Reports.Engine
{
    /// <summary>
    /// Represents the content of a Report
    /// </summary>
    public partial class AnalysisResultReportViewModel : ReportViewModel
    {
        #region Properties
        /// <summary>
        /// Both counts filter DependencyNotifications again on every read; nothing is stored, so
        /// code that reads them in a loop enumerates the whole list each time.
        /// </summary>
        public int SharePointDependenciesCount { get { return DependencyNotifications.Where(m => m.IsSharePoint).Count(); } }
        public int ExternalDependenciesCount { get { return DependencyNotifications.Where(m => m.IsExternal).Count(); } }
        /// <summary>
        /// Passes two key selectors, VisitorType and then VisitorDisplayName, to GroupByMany, and
        /// materializes the result with ToList, so each read runs the grouping anew and returns a
        /// new list.
        /// </summary>
        public IEnumerable<GroupResult> SharePointDependenciesGroupedByCategory
        {
            get
            {
                return SharePointDependencies.GroupByMany(m => m.VisitorType, m => m.VisitorDisplayName).ToList();
            }
        }
        /// <summary>
        /// Charts follow the order in which categories first appear in MetricNotifications. Each
        /// chart holds a value for every pair of kept visitor and package. A category with 2
        /// visitors over 3 packages therefore gets 6 values, some with Number 0 where a package has
        /// no notification for that visitor.
        /// </summary>
        public MetricChartData GetMetricChartData()
        {
            var chartEntities = new MetricChartData();
            // The package list is taken from analysisResult.MetricNotifications, and GroupBy keeps
            // first-appearance order, so every chart lists the same packages in the same order.
            var uniquePackages = analysisResult.MetricNotifications.GroupBy(m => m.PackageName).Select(m => m.Key).ToList();
            // The counter is never reset between charts, so SortOrder is unique across the whole
            // chart set. For example, a first chart with 6 values uses 0 to 5, and the next chart
            // starts at 6.
            var nu = 0;
            // Type and description come from the first notification of each category group, so all
            // notifications in one category are taken to share them.
            foreach (var visitorCategory in this.MetricNotifications.GroupBy(m => m.VisitorCategoryName).Select(g => new VisitorGroupResultViewModel(g.Key, g.First().VisitorType, g.First().VisitorCategoryDescription, g)).ToList())
            {
                var chart = new MetricChartEntry();
                chart.Title = visitorCategory.VisitorCategoryName;
                chart.ChartId = IDStorage.GetID(ResourceStrings.GetString(-843516793), visitorCategory.VisitorCategoryName);
                // Id and ChartId hold the same category ID, which is also written into every value
                // of this chart.
                chart.Id = chart.ChartId;
                chart.Type = visitorCategory.VisitorType;
                chart.Description = visitorCategory.VisitorCategoryDescription;
                // Notifications with Number 0 or less are dropped before grouping by
                // FullName. A visitor whose notifications are all zero gets no values at
                // all, but a visitor that is kept still gets one value for every package.
                foreach (var visitor in visitorCategory.Notifications.OfType<MetricNotificationViewModel>().Where(n => n.Number > 0).GroupBy(n => n.FullName))
                {
                    foreach (var m in uniquePackages)
                    {
                        // The sum is 0 when the visitor has nothing in this package. For example,
                        // counts 4 and 3 in package A and none in B give 7 for A and 0 for B.
                        var nb = visitor.Where(n => n.PackageName == m).Sum(n => n.Number);

                        var value = new MetricValue();
                        value.ChartId = IDStorage.GetID(ResourceStrings.GetString(-843516793), visitorCategory.VisitorCategoryName);
                        value.Category2 = visitorCategory.VisitorCategoryName;
                        // Channel, severity, element and message are read from the first
                        // notification of the visitor group, so they describe the visitor, not the
                        // package.
                        value.Channel = visitor.First().CheckId;
                        // ParentId and Package both receive the package's ID, and Path keeps the
                        // plain package name.
                        value.ParentId = IDStorage.GetID(ResourceStrings.GetString(-843515901), m);
                        value.Package = IDStorage.GetID(ResourceStrings.GetString(-843515901), m);
                        value.Path = m;
                        value.Severity2 = visitor.First().Severity.ToString();
                        value.Element = visitor.First().VisitorType;
                        value.Message = visitor.First().VisitorDisplayName;
                        value.Number = nb;
                        value.SortOrder = nu++;
                        chart.Values.Add(value);
                    }
                }
                chartEntities.Entries.Add(chart);
            }
            return chartEntities;
        }
        /// <summary>
        /// Each read rebuilds the chart data from scratch, then serializes and compresses it.
        /// Reading the property twice repeats the whole build.
        /// </summary>
        public string MetricData { get { var chartEntities = GetMetricChartData();   return SevenZipHelper.Compress(ToJSON(chartEntities)); } }
        #endregion

        /// <summary>
        /// Builds one section per category, one MetricVisitor per FullName inside it, and
        /// one MetricNotif per notification, all in flat lists on the grid. They are linked by the
        /// IDs of category name, visitor FullName and package name. Unlike the chart, notifications
        /// with Number 0 are kept here.
        /// </summary>
        public string MetricGridData { get
        {
            var grid = new MetricGrid();
            foreach (var visitorCategory in this.MetricNotifications.GroupBy(m => m.VisitorCategoryName).Select((g, index) => new VisitorGroupResultViewModel(g.Key, g.First().VisitorType, g.First().VisitorCategoryDescription, g)).ToList())
            {
                // This list collects the distinct package IDs of the whole category in first-seen
                // order, and becomes sect.fiPackage at the end.
                var fiCat = new List<int>();
                var sect = new MetricGridSection();
                sect.Id = IDStorage.GetID(ResourceStrings.GetString(-843516793), visitorCategory.VisitorCategoryName);
                sect.Title = visitorCategory.VisitorCategoryName;
                sect.Description = visitorCategory.VisitorCategoryDescription;
                grid.Sections.Add(sect);
                // Groups are built from visitorCategory.MetricNotifications and keyed by
                // FullName, in first-appearance order.
                var visGroups = visitorCategory.MetricNotifications.GroupBy(m => m.FullName).ToList();
                // nIndex accumulates the Number totals of all visitors in the category and is
                // written to sect.Number after the loop.
                int nIndex = 0;
                foreach (var visitor in visGroups)
                {
                    var fiVis = new List<int>();
                    var vis = new MetricVisitor();
                    // FirstOrDefault never returns null here, because GroupBy yields no empty
                    // groups. The visitor's ID is taken from the first notification's FullName.
                    vis.Id = IDStorage.GetID(ResourceStrings.GetString(-843516046), visitor.FirstOrDefault().FullName);
                    // Count7 receives the category ID, the same value as sect.Id, which ties the
                    // visitor to its section in the flat list.
                    vis.Count7 = IDStorage.GetID(ResourceStrings.GetString(-843516793), visitorCategory.VisitorCategoryName);
                    vis.Title = visitor.FirstOrDefault().VisitorDisplayName;
                    vis.Channel = visitor.FirstOrDefault().CheckId;
                    vis.Description = visitor.FirstOrDefault().VisitorDescription;
                    // The same sum feeds both the visitor and the category total. For example,
                    // visitors totalling 5 and 2 give sect.Number 7.
                    vis.Number = visitor.Sum(m => m.Number);

                    grid.Visitors5.Add(vis);

                    nIndex += visitor.Sum(m => m.Number);

                    foreach (var notif in visitor)
                    {
                        // The package ID is computed once and used for the notification's own
                        // fiPackage and for both package lists.
                        int packId = IDStorage.GetID(ResourceStrings.GetString(-843515901), notif.PackageName);
                        var n = new MetricNotif();
                        n.Message = notif.Message;
                        n.PackageName4 = notif.PackageName;
                        // Rank gets the ID of FullName under the same key as vis.Id, which links
                        // each notification to its visitor.
                        n.Rank = IDStorage.GetID(ResourceStrings.GetString(-843516046), notif.FullName);
                        n.Label = notif.WSPRelativeLocation;
                        n.Title = notif.PackageDisplayName;
                        n.Description = notif.HiveLocation;
                        n.Number = notif.Number;
                        // Each notification refers to exactly one package.
                        n.fiPackage = new int[] { packId };
                        grid.Notifications7.Add(n);
                        // Both lists skip IDs they already hold. A visitor with three
                        // notifications in package A and one in B ends with the IDs of A and B
                        // once each.
                        if (!fiCat.Contains(packId))
                            fiCat.Add(packId);
                        if (!fiVis.Contains(packId))
                            fiVis.Add(packId);
                    }
                    // Assigned only after the loop, because fiVis keeps growing while
                    // notifications are read.
                    vis.fiPackage = fiVis.ToArray();
                }
                // The section was added to grid.Sections before its totals were known; setting
                // them now still reaches the grid because the list holds the same object.
                sect.Number = nIndex;
                sect.fiPackage = fiCat.ToArray();
            }
            return SevenZipHelper.Compress(ToJSON(grid));
        } }

        /// <summary>
        /// The branch is chosen first by IsLicenseFreeAndUnsupportedAnalysisType, then by the
        /// runtime type of the group's first item, then by ShowMinimalGrids. The minimal layout
        /// therefore applies only to groups of other notification types. The inventory and metric
        /// branches cast every item, so they expect the whole group to share the first item's type;
        /// Cast throws InvalidCastException otherwise.
        /// </summary>
        private TableGrid BuildFindingsGrid(IGrouping<string, NotificationViewModel> gr)
        {
            var findings = new TableGrid();

            // With this flag set, only DetailTitle is filled, and the grid is returned with no
            // columns and no rows.
            if (IsLicenseFreeAndUnsupportedAnalysisType)
            {
                findings.DetailTitle = ResourceStrings.GetString(-843516817);
            }
            else if (gr.FirstOrDefault() is InventoryNotificationViewModel)
            {
                // Columns are built from the first item's InventoryFields, so all items of the
                // group are expected to share the same fields in the same order.
                var nm = gr.FirstOrDefault() as InventoryNotificationViewModel;
                findings.DetailTitle = string.Empty;
                // The first catMaxCols fields are added with the flag false. From the fourth field
                // on, the flag is true and the field is also added as a detail property. For
                // example, fields A to E give A, B and C with false, and D and E with true plus
                // detail properties.
                var catMaxCols = 3;
                int n1 = 0;
                foreach (var inv in nm.InventoryFields)
                {
                    bool prc = false;
                    if (n1 >= catMaxCols)
                        prc = true;

                    // The column name is the field with three resource strings removed and a
                    // fourth one replaced. The rows below apply the same chain of replacements, so
                    // a change here must be repeated there to keep row keys identical to column
                    // names.
                    findings.AddColumn(inv.Replace(ResourceStrings.GetString(-843516873), string.Empty).Replace(ResourceStrings.GetString(-843514882), string.Empty).Replace(ResourceStrings.GetString(-843514172), string.Empty).Replace(ResourceStrings.GetString(-843516865), ResourceStrings.GetString(-843516883)), inv, ResourceStrings.GetString(-843514218), 0, prc, string.Empty);
                    if (prc)
                        findings.AddDetailProperty(inv.Replace(ResourceStrings.GetString(-843516873), string.Empty).Replace(ResourceStrings.GetString(-843514882), string.Empty).Replace(ResourceStrings.GetString(-843514172), string.Empty).Replace(ResourceStrings.GetString(-843516865), ResourceStrings.GetString(-843516883)), inv);
                    n1++;
                }
                // These fixed columns always follow the inventory fields, whatever their number.
                findings.AddColumn(ResourceStrings.GetString(-843517776), ResourceStrings.GetString(-843515901), ResourceStrings.GetString(-843514218), 250, true, string.Empty);
                findings.AddColumn(ResourceStrings.GetString(-843515674), ResourceStrings.GetString(-843515674), ResourceStrings.GetString(-843514218), 100, true, string.Empty);
                findings.AddColumn(ResourceStrings.GetString(-843516897), ResourceStrings.GetString(-843517539), ResourceStrings.GetString(-843514218), 100, true, string.Empty);
                findings.AddColumn(ResourceStrings.GetString(-843517251), ResourceStrings.GetString(-843517251), ResourceStrings.GetString(-843514218), 100, true, string.Empty);
                foreach (var item in gr.Cast<InventoryNotificationViewModel>())
                {
                    var ktr = new TableGridRow(findings);
                    // Values are paired by index with the item's own InventoryFields, so every
                    // item needs at least as many fields as values.
                    for (int n = 0; n < item.InventoryValues.Length; n++)
                    {
                        var val = item.InventoryValues[n];
                        // Values that start with one resource string are wrapped between two
                        // others before being stored; all other values are stored unchanged.
                        if (val.StartsWith(ResourceStrings.GetString(-843516918)))
                        {
                            val = ResourceStrings.GetString(-843516699) + val + ResourceStrings.GetString(-843516716);
                        }
                        ktr.AddRowValue(item.InventoryFields[n].Replace(ResourceStrings.GetString(-843516873), string.Empty).Replace(ResourceStrings.GetString(-843514882), string.Empty).Replace(ResourceStrings.GetString(-843514172), string.Empty).Replace(ResourceStrings.GetString(-843516865), ResourceStrings.GetString(-843516883)), val);
                    }
                    ktr.AddRowValue(ResourceStrings.GetString(-843517776), item.PackageName);
                    ktr.AddRowValue(ResourceStrings.GetString(-843515674), item.VisitorCategoryName);
                    ktr.AddRowValue(ResourceStrings.GetString(-843517251), item.VisitorType);
                    ktr.AddRowValue(ResourceStrings.GetString(-843516897), item.Severity.ToString());

                    // Besides the values that are shown, each row carries the IDs of the package
                    // name and the severity text, under the same keys used for those IDs in the
                    // other branches.
                    ktr.AddRowValue(ResourceStrings.GetString(-843515901), IDStorage.GetID(ResourceStrings.GetString(-843515901), item.PackageName));
                    ktr.AddRowValue(ResourceStrings.GetString(-843515663), IDStorage.GetID(ResourceStrings.GetString(-843515663), item.Severity.ToString()));
                    findings.Rows.Add(ktr);
                }
            }
            else if (gr.FirstOrDefault() is MetricNotificationViewModel)
            {
                // This branch sets no DetailTitle, so the grid keeps whatever value TableGrid
                // starts with.
                findings.AddColumn(ResourceStrings.GetString(-843517729), ResourceStrings.GetString(-843517729), ResourceStrings.GetString(-843515663), 0, false, string.Empty);
                findings.AddColumn(ResourceStrings.GetString(-843517776), ResourceStrings.GetString(-843515901), ResourceStrings.GetString(-843514218), 250, false, string.Empty);
                findings.AddColumn(ResourceStrings.GetString(-843515674), ResourceStrings.GetString(-843515674), ResourceStrings.GetString(-843514218), 100, true, string.Empty);
                findings.AddColumn(ResourceStrings.GetString(-843516897), ResourceStrings.GetString(-843517539), ResourceStrings.GetString(-843514218), 100, true, string.Empty);
                findings.AddColumn(ResourceStrings.GetString(-843517251), ResourceStrings.GetString(-843517251), ResourceStrings.GetString(-843514218), 100, true, string.Empty);
                findings.AddColumn(ResourceStrings.GetString(-843517053), ResourceStrings.GetString(-843517053), ResourceStrings.GetString(-843514231), 100, false, string.Empty);
                findings.AddDetailProperty(ResourceStrings.GetString(-843517790), ResourceStrings.GetString(-843517790));
                findings.AddDetailProperty(ResourceStrings.GetString(-843517805), ResourceStrings.GetString(-843517067));
                findings.AddDetailProperty(ResourceStrings.GetString(-843517082), ResourceStrings.GetString(-843517101));
                // Only metric notifications with a null or empty CheckId become rows. A group made
                // only of notifications that have a CheckId yields a grid with columns but no
                // rows.
                foreach (MetricNotificationViewModel item in gr.Cast<MetricNotificationViewModel>().Where(jk => String.IsNullOrEmpty(jk.CheckId)))
                {
                    var ktr = new TableGridRow(findings);
                    ktr.AddRowValue(ResourceStrings.GetString(-843517729), item.Message);
                    ktr.AddRowValue(ResourceStrings.GetString(-843517776), item.PackageName);
                    ktr.AddRowValue(ResourceStrings.GetString(-843515674), item.VisitorCategoryName);
                    ktr.AddRowValue(ResourceStrings.GetString(-843516897), item.Severity);
                    ktr.AddRowValue(ResourceStrings.GetString(-843517251), item.VisitorType);
                    ktr.AddRowValue(ResourceStrings.GetString(-843517053), item.Number.ToString());
                    ktr.AddRowValue(ResourceStrings.GetString(-843517790), item.FileLocation);
                    ktr.AddRowValue(ResourceStrings.GetString(-843517805), item.WSPRelativeLocation);
                    ktr.AddRowValue(ResourceStrings.GetString(-843517082), item.HiveLocation);

                    ktr.AddRowValue(ResourceStrings.GetString(-843515901), IDStorage.GetID(ResourceStrings.GetString(-843515901), item.PackageName));
                    ktr.AddRowValue(ResourceStrings.GetString(-843515663), IDStorage.GetID(ResourceStrings.GetString(-843515663), item.Severity.ToString()));
                    findings.Rows.Add(ktr);
                }
            }
            else if (gr.FirstOrDefault() is DependencyNotificationViewModel)
            {
                // Dependency rows use the same layout as the default branch, with an extra column
                // for VisitorDisplayName and no source-code detail.
                findings.DetailTitle = ResourceStrings.GetString(-843516711);
                findings.DetailChildsTitle = string.Empty;

                findings.AddColumn(ResourceStrings.GetString(-843517729), ResourceStrings.GetString(-843517729), ResourceStrings.GetString(-843515663), 0, false, string.Empty);
                findings.AddColumn(ResourceStrings.GetString(-843517776), ResourceStrings.GetString(-843515901), ResourceStrings.GetString(-843514218), 250, false, string.Empty);
                findings.AddColumn(ResourceStrings.GetString(-843515674), ResourceStrings.GetString(-843515674), ResourceStrings.GetString(-843514218), 100, true, string.Empty);
                findings.AddColumn(ResourceStrings.GetString(-843516897), ResourceStrings.GetString(-843517539), ResourceStrings.GetString(-843514218), 100, true, string.Empty);
                findings.AddColumn(ResourceStrings.GetString(-843517251), ResourceStrings.GetString(-843517251), ResourceStrings.GetString(-843514218), 100, true, string.Empty);
                findings.AddColumn(ResourceStrings.GetString(-843515022), ResourceStrings.GetString(-843515022), ResourceStrings.GetString(-843514218), 100, true, string.Empty);
                findings.AddDetailProperty(ResourceStrings.GetString(-843517790), ResourceStrings.GetString(-843517790));
                findings.AddDetailProperty(ResourceStrings.GetString(-843517805), ResourceStrings.GetString(-843517067));
                findings.AddDetailProperty(ResourceStrings.GetString(-843517082), ResourceStrings.GetString(-843517101));
                // Items are read through the base NotificationViewModel here, so no cast is
                // applied to the group.
                foreach (NotificationViewModel item in gr)
                {
                    var ktr = new TableGridRow(findings);
                    ktr.AddRowValue(ResourceStrings.GetString(-843517729), item.Message);
                    ktr.AddRowValue(ResourceStrings.GetString(-843517776), item.PackageName);
                    ktr.AddRowValue(ResourceStrings.GetString(-843515674), item.VisitorCategoryName);
                    ktr.AddRowValue(ResourceStrings.GetString(-843516897), item.Severity);
                    ktr.AddRowValue(ResourceStrings.GetString(-843517251), item.VisitorType);
                    ktr.AddRowValue(ResourceStrings.GetString(-843515022), item.VisitorDisplayName);
                    ktr.AddRowValue(ResourceStrings.GetString(-843517790), item.FileLocation);
                    ktr.AddRowValue(ResourceStrings.GetString(-843517805), item.WSPRelativeLocation);
                    ktr.AddRowValue(ResourceStrings.GetString(-843517082), item.HiveLocation);

                    ktr.AddRowValue(ResourceStrings.GetString(-843515901), IDStorage.GetID(ResourceStrings.GetString(-843515901), item.PackageName));
                    ktr.AddRowValue(ResourceStrings.GetString(-843515663), IDStorage.GetID(ResourceStrings.GetString(-843515663), item.Severity.ToString()));
                    findings.Rows.Add(ktr);
                }
            }
            else if (ShowMinimalGrids)
            {
                findings.DetailTitle = ResourceStrings.GetString(-843516752);
                findings.DetailChildsTitle = string.Empty;

                // The minimal layout has just three columns and no detail properties.
                findings.AddColumn(ResourceStrings.GetString(-843517776), ResourceStrings.GetString(-843515901), ResourceStrings.GetString(-843514218), 350, false, string.Empty);
                findings.AddColumn(ResourceStrings.GetString(-843517805), ResourceStrings.GetString(-843517805), ResourceStrings.GetString(-843514218), 0, false, string.Empty);
                findings.AddColumn(ResourceStrings.GetString(-843517790), ResourceStrings.GetString(-843517790), ResourceStrings.GetString(-843514218), 250, false, string.Empty);
                foreach (NotificationViewModel item in gr)
                {
                    var ktr = new TableGridRow(findings);
                    ktr.AddRowValue(ResourceStrings.GetString(-843517805), item.WSPRelativeLocation);
                    ktr.AddRowValue(ResourceStrings.GetString(-843517776), item.PackageName);
                    ktr.AddRowValue(ResourceStrings.GetString(-843517790), item.FileLocation);
                    ktr.AddRowValue(ResourceStrings.GetString(-843517251), item.VisitorType);
                    findings.Rows.Add(ktr);
                }
            }
            else
            {
                // The full layout for all other notification types, with a source-code detail
                // property that the other branches lack.
                findings.DetailTitle = ResourceStrings.GetString(-843516753);
                findings.DetailChildsTitle = string.Empty;
                findings.AddColumn(ResourceStrings.GetString(-843517729), ResourceStrings.GetString(-843517729), ResourceStrings.GetString(-843515663), 0, false, string.Empty);
                findings.AddColumn(ResourceStrings.GetString(-843517776), ResourceStrings.GetString(-843515901), ResourceStrings.GetString(-843514218), 250, false, string.Empty);
                findings.AddColumn(ResourceStrings.GetString(-843515674), ResourceStrings.GetString(-843515674), ResourceStrings.GetString(-843514218), 100, true, string.Empty);
                findings.AddColumn(ResourceStrings.GetString(-843515663), ResourceStrings.GetString(-843515663), ResourceStrings.GetString(-843514218), 100, true, string.Empty);
                findings.AddColumn(ResourceStrings.GetString(-843517251), ResourceStrings.GetString(-843517251), ResourceStrings.GetString(-843514218), 100, true, string.Empty);
                findings.AddDetailProperty(ResourceStrings.GetString(-843517790), ResourceStrings.GetString(-843517790));
                findings.AddDetailProperty(ResourceStrings.GetString(-843517805), ResourceStrings.GetString(-843517067));
                findings.AddDetailProperty(ResourceStrings.GetString(-843517082), ResourceStrings.GetString(-843517101));
                findings.AddDetailProperty(ResourceStrings.GetString(-843517286), ResourceStrings.GetString(-843517286));
                foreach (NotificationViewModel item in gr)
                {
                    var ktr = new TableGridRow(findings);
                    ktr.AddRowValue(ResourceStrings.GetString(-843517729), item.Message);
                    ktr.AddRowValue(ResourceStrings.GetString(-843517776), item.PackageName);
                    ktr.AddRowValue(ResourceStrings.GetString(-843515674), item.VisitorCategoryName);
                    ktr.AddRowValue(ResourceStrings.GetString(-843515663), item.Severity);
                    ktr.AddRowValue(ResourceStrings.GetString(-843517251), item.VisitorType);
                    ktr.AddRowValue(ResourceStrings.GetString(-843517790), item.FileLocation);
                    ktr.AddRowValue(ResourceStrings.GetString(-843517805), item.WSPRelativeLocation);
                    ktr.AddRowValue(ResourceStrings.GetString(-843517082), item.HiveLocation);

                    // Each row gets a new dictionary holding the source code, its format and two
                    // line numbers as strings. It is stored as one row value under the key of the
                    // last detail property.
                    System.Collections.Generic.Dictionary<string, string> dict = new Dictionary<string, string>();
                    dict.Add(ResourceStrings.GetString(-843517303), item.HTMLSafeSourceCode);
                    dict.Add(ResourceStrings.GetString(-843516552), item.SourceCodeFormat);
                    dict.Add(ResourceStrings.GetString(-843516561), item.SourceCodeLineNumber.ToString());
                    dict.Add(ResourceStrings.GetString(-843516578), item.SourceCodeLineNumberStart.ToString());

                    ktr.AddRowValue(ResourceStrings.GetString(-843517286), dict);
                    findings.Rows.Add(ktr);
                }
            }
            // Every branch returns this same object, so the result is never null, even when it has
            // no columns or rows.
            return findings;
        }
    }
}
