/*
 * Turns analysis results into report data for a partial report view model. Two getters build the
 * inventory and dependency grids. Each groups notifications first by category name and then by
 * visitor FullName, producing one section per category, one visitor entry per group and one row
 * per notification, and then serializes the result with ToJSON and compresses it. Integer ids come
 * from IDStorage.GetID with a key space such as "_packages", "_notif" or "_vid", and a child
 * reuses its parent's key space and name so that the two refer to each other. The private helpers
 * map categories, packages, rule visitors, notifications and statistics entries into view models,
 * pair each notification with its visitor by FullName, and pass check ids through ParseDigits.
 */
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Sdk.Reports;
using OBNOZO.Reports.Engine.Compression;
using OBNOZO.Sdk;

namespace OBNOZO.Reports.Engine
{
    public partial class AnalysisResultReportViewModel : ReportViewModel
    {
        /// <summary>
        /// Builds the compressed inventory grid on every read, with no caching, so each access
        /// regroups InventoryNotifications and serializes the whole grid again.
        /// </summary>
        public string InventoryGridData
        {
            get
            {
                var data = new InventoryGrid();

                // Each VisitorCategoryName group becomes a visitor group view model, with the index from
                // Select passed as its position, and ToList materializes all categories before the
                // loop starts.
                foreach (var category in InventoryNotifications.GroupBy(n => n.VisitorCategoryName).Select((g, i) => new VisitorGroupResultViewModel(g, i)).ToList())
                {
                    // pack collects the distinct package ids across the whole section, so the
                    // section can list every package its rows touch.
                    var pack = new List<int>();
                    // The section id comes from the "_packages" key space and the category name,
                    // and each visitor's Count5 below is requested with the same two arguments,
                    // which ties the visitor to this section.
                    var sec = new InventoryGridSection()
                    {
                        id= IDStorage.GetID("_packages", category.VisitorCategoryName),
                        ti=category.VisitorCategoryName,
                        desc= category.VisitorCategoryDescription
                    };

                    data.Sections.Add(sec);

                    // Grouping by FullName puts all notifications of one visitor into one group,
                    // and a group is never empty, so FirstOrDefault below always returns its first
                    // notification.
                    var visitors = category.InventoryNotifications.GroupBy(v=>v.FullName).ToList();
                    // i2 adds up the notification counts of every visitor in this section; for
                    // visitors with 4 and 2 notifications it ends at 6 and becomes sec.Number.
                    int i2 = 0;
                    foreach (var visitor in visitors)
                    {
                        // pack2 holds only the distinct package ids of this visitor's
                        // notifications.
                        var pack2 = new List<int>();
                        var inv = new InventoryVisitor();
                        // Id uses "_notif" with the group's FullName, and each row's Rank below
                        // uses "_notif" with its own FullName, which equals the group key, so
                        // every row points at this visitor.
                        inv.Id = IDStorage.GetID("_notif", visitor.FirstOrDefault().FullName);
                        inv.Count5 = IDStorage.GetID("_packages", category.VisitorCategoryName);
                        inv.Title = visitor.FirstOrDefault().VisitorDisplayName;
                        inv.Channel = visitor.FirstOrDefault().CheckId;
                        inv.Description = visitor.FirstOrDefault().VisitorDescription;
                        inv.Number = visitor.Count();
                        // Only the first notification's InventoryFields name the visitor's
                        // columns, and the other notifications in the group add no headers.
                        var inote = visitor.FirstOrDefault();
                        if (inote != null)
                        {
                            // Emits headers for at most the first 11 field names, named f0 to f10
                            // to match Detail0 to Detail10 on each row; a visitor with 4 fields
                            // gets f0 to f3 only, because the length check stops shorter arrays
                            // from being indexed past their end.
                            for (int i = 0; i < 11; i++)
                            {
                                if(inote.InventoryFields.Length > i && inote.InventoryFields.Length > i)
                                {
                                    var pro = new InventoryField();
                                    pro.Name = "f" + i.ToString();
                                    pro.Title = inote.InventoryFields[i];
                                    inv.props.Add(pro);
                                }
                            }
                        }
                        // The visitor is added before its rows are processed; its fiPackage is
                        // filled in once all rows have been seen.
                        data.Visitors4.Add(inv);
                        i2 += visitor.Count();

                        foreach (var n in visitor)
                        {
                            // pid is computed once per row and reused for the row's fiPackage and
                            // for both distinct package lists.
                            var pid = IDStorage.GetID("_packages", n.PackageName);

                            var resnot = new InventoryNotif();

                            resnot.Message = n.Message;
                            resnot.PackageName3 = n.PackageName;
                            resnot.Rank = IDStorage.GetID("_notif", n.FullName);
                            resnot.Label = n.FileLocation;
                            resnot.Title = n.WSPRelativeLocation;
                            resnot.Description = n.HiveLocation;
                            // Each row stands for exactly one notification, whereas the visitor's
                            // Number holds the group total.
                            resnot.Number = 1;           
                            resnot.fiPackage = new[] { pid };
                            // Detail0 to Detail10 line up with the f0 to f10 headers, and an index
                            // past the end of InventoryValues gives an empty string; a row with 2
                            // values fills Detail0 and Detail1 and leaves the rest empty.
                            resnot.Detail0 = n.InventoryValues.Length > 0 ? n.InventoryValues[0] : string.Empty;
                            resnot.Detail1 = n.InventoryValues.Length > 1 ? n.InventoryValues[1] : string.Empty;
                            resnot.Detail2 = n.InventoryValues.Length > 2 ? n.InventoryValues[2] : string.Empty;
                            resnot.Detail3 = n.InventoryValues.Length > 3 ? n.InventoryValues[3] : string.Empty;
                            resnot.Detail4 = n.InventoryValues.Length > 4 ? n.InventoryValues[4] : string.Empty;
                            resnot.Detail5 = n.InventoryValues.Length > 5 ? n.InventoryValues[5] : string.Empty;
                            resnot.Detail6 = n.InventoryValues.Length > 6 ? n.InventoryValues[6] : string.Empty;
                            resnot.Detail7 = n.InventoryValues.Length > 7 ? n.InventoryValues[7] : string.Empty;
                            resnot.Detail8 = n.InventoryValues.Length > 8 ? n.InventoryValues[8] : string.Empty;
                            resnot.Detail9 = n.InventoryValues.Length > 9 ? n.InventoryValues[9] : string.Empty;
                            resnot.Detail10 = n.InventoryValues.Length > 10 ? n.InventoryValues[10] : string.Empty;
                            // Fields from index 3 onward are also copied as name and value pairs,
                            // and a pair is added only while both arrays reach that index, so 6
                            // fields with 5 values produce pairs for indexes 3 and 4.
                            for (int i = 3; i < n.InventoryFields.Length; i++)
                            {
                                if (i < n.InventoryFields.Length && i < n.InventoryValues.Length)
                                {
                                    var pro = new InventoryProperty();
                                    pro.Name = n.InventoryFields[i];
                                    pro.Value = n.InventoryValues[i];
                                    resnot.props.Add(pro);
                                }
                            }
                            data.Notifications6.Add(resnot);
                            // Checking Contains before Add keeps each package id once, in the
                            // order it was first seen.
                            if (!pack.Contains(pid))
                                pack.Add(pid);
                            if (!pack2.Contains(pid))
                                pack2.Add(pid);
                        }
                        // Assigned after the inner loop, because this visitor's set of packages is
                        // known only once all its rows have been read.
                        inv.fiPackage = pack2.ToArray();
                    }

                    // The total and the package set are written only after every visitor is
                    // processed, since both depend on all groups in the section.
                    sec.Number = i2;
                    sec.fiPackage = pack.ToArray();
                }

                // ToJSON serializes the finished grid, and SevenZipHelper.Compress turns that JSON
                // into the string the getter returns.
                return SevenZipHelper.Compress(ToJSON(data));
            }
        }

        /// <summary>
        /// Builds the dependency grid in the same steps as InventoryGridData, but section ids come
        /// from "_dependencytypes" and each row also carries a dependency-type id, keyed by the
        /// visitor display name under "_deptitle".
        /// </summary>
        public string DependencyGridData
        {
            get
            {
                var data = new DependencyData();
                foreach (var category in DependencyNotifications.GroupBy(n => n.VisitorCategoryName).Select((g, i) => new VisitorGroupResultViewModel(g, i)).ToList())
                {
                    var pack = new List<int>();
                    // depType collects the distinct dependency-type ids for the section, in
                    // parallel with the package ids in pack.
                    var depType = new List<int>();
                    var sec = new DependencySection()
                    {
                        id = IDStorage.GetID("_dependencytypes", category.VisitorCategoryName),
                        ti = category.VisitorCategoryName,
                        desc = category.VisitorCategoryDescription
                    };

                    data.Sections.Add(sec);

                    var visitors = category.DependencyNotifications.GroupBy(v => v.FullName).ToList();
                    int i2 = 0;
                    foreach (var visitor in visitors)
                    {
                        var pack2 = new List<int>();
                        var depType2 = new List<int>();
                        var dep = new DependencyVisitor();
                        // dep.id and each row's VisitorId both use "_vid" with FullName, which
                        // links rows to this visitor, and CategoryId repeats the section's
                        // arguments to link the visitor to its section.
                        dep.id = IDStorage.GetID("_vid", visitor.FirstOrDefault().FullName);
                        dep.CategoryId = IDStorage.GetID("_dependencytypes", category.VisitorCategoryName);
                        dep.Title = visitor.FirstOrDefault().VisitorDisplayName;
                        // The visitor's single type filter comes from the first notification's
                        // display name, which is the same key each row uses for its tid.
                        dep.fiDependencyType = new[] { IDStorage.GetID("_deptitle", visitor.FirstOrDefault().VisitorDisplayName) };
                        dep.Channel = visitor.FirstOrDefault().CheckId;
                        dep.desc = visitor.FirstOrDefault().VisitorDescription;
                        dep.Count4 = visitor.Count();
                        data.Visitors3.Add(dep);
                        i2 += visitor.Count();

                        foreach (var n in visitor)
                        {
                            var pid = IDStorage.GetID("_packages", n.PackageName);
                            // tid is taken from the row's own VisitorDisplayName and feeds the row
                            // filter and the section's type list.
                            var tid = IDStorage.GetID("_deptitle", n.VisitorDisplayName);
                            var resnot = new DependencyNotif();
                            resnot.id = IDStorage.GetID("_did", n.DependencyID);
                            resnot.Message = n.Message;
                            resnot.PackageName2 = n.PackageName;
                            resnot.VisitorId = IDStorage.GetID("_vid", n.FullName);
                            resnot.Location = n.FileLocation;
                            resnot.Package2 = n.WSPRelativeLocation;
                            resnot.Detail = n.HiveLocation;
                            resnot.Count2 = 1;
                            // Source and target ids share the "_serid" key space, so an element
                            // that is the target of one dependency and the source of another is
                            // requested with identical arguments.
                            resnot.SourceId = IDStorage.GetID("_serid", n.SourceElementId);
                            resnot.SourceTitle = n.SourceElementDisplayName;
                            resnot.SourceType = n.SourceElementType;
                            resnot.Relation = n.VisitorCategoryName;
                            resnot.TargetId = IDStorage.GetID("_serid", n.TargetElementId);
                            resnot.TargetTitle = n.TargetElementDisplayName;
                            resnot.TargetType = n.TargetElementType;
                            resnot.fiPackage = new[] { pid };
                            resnot.fiDependencyType = new[] { tid };
                            data.Notifications3.Add(resnot);
                            if (!pack.Contains(pid))
                                pack.Add(pid);
                            if (!depType.Contains(tid))
                                depType.Add(tid);
                            if (!pack2.Contains(pid))
                                pack2.Add(pid);
                            if (!depType2.Contains(tid))
                                depType2.Add(tid);
                        }
                        dep.fiPackage = pack2.ToArray();
                    }

                    // The section's count, package list and type list are set after all visitors,
                    // once every row has been added to them.
                    sec.ItemCount = i2;
                    sec.fiPackage = pack.ToArray();
                    sec.fiDependencyType = depType.ToArray();

                }

                return SevenZipHelper.Compress(ToJSON(data));
            }
        }

        /// <summary>
        /// Builds a category view model for one group of rule visitors. Its filters come from
        /// BuildAnalysisFilters with the group key, all RuleNotifications and the group's visitors,
        /// and its id, title and description are read from the first visitor.
        /// </summary>
        private CategoryViewModel CreateCategory(IGrouping<string, SerializedRuleVisitor> c)
        {
            return new CategoryViewModel(BuildAnalysisFilters(c.Key, RuleNotifications, c.ToArray()))
            {id= IDStorage.GetID("_categories", c.First().Category),
                Title = c.First().Category,
                desc =
                    c.First().CategoryDescription};
        }

        /// <summary>
        /// Builds one package view model per group of rule notifications; the first notification
        /// supplies PackageName for both the filters and the "_packages" id, and PackageDisplayName
        /// for the title.
        /// </summary>
        private PackageViewModel CreatePackage(IGrouping<string, SerializedRuleNotification> g)
        {
            return new PackageViewModel(BuildRuleFilters(g.First().PackageName, RuleNotifications))
            {Id=IDStorage.GetID("_packages", g.First().PackageName), Title=g.First().PackageDisplayName};
        }

        private VisitorViewModel CreateVisitor(SerializedRuleVisitor v1)
        {
            // Exported is true when RuleNotifications holds fewer rows for this visitor than
            // v1.NumberOfNotifications; with 3 rows against 10 it is true, and FormatHiddenCount
            // receives 3 and 10. The same Remarks text feeds both BlankInventoryJson and
            // ParseInventoryProperties.
            return new VisitorViewModel(BuildVisitorFilters(v1, RuleNotifications))
            {id=IDStorage.GetID("_vid", v1.FullName),
                Title = v1.DisplayName,
                desc = v1.Description,
                Chapter = v1.CheckId,
                Category4=IDStorage.GetID("_categories", v1.Category),
                Severity3=IDStorage.GetID("_severities", v1.DefaultSeverity),
                Recommendation = ReportHelper.MakeHTMLReady(v1.Resolution),
                Analysis = v1.AnalyzerName,
                Author = v1.AnalyzerUrl,
                Links = v1.ExternalLinks,
                Help = v1.Help,
                Remarks = BlankInventoryJson(v1.Remarks),
                props = ParseInventoryProperties(v1.Remarks),
                Column = v1.NumberOfNotifications,
                Exported = RuleNotifications.Where(r => r.FullName == v1.FullName).Count() < v1.NumberOfNotifications,
                ExportWarning = FormatHiddenCount(RuleNotifications.Where(r => r.FullName == v1.FullName).Count(), v1.NumberOfNotifications),
                Target = v1.VisitorTargetType};
        }

        private NotifViewModel CreateNotification(RuleNotificationViewModel r)
        {
            // Element and TargetId both use "_serid" with DependencyID, while Id uses "_did" with
            // UniqueID. Category3 comes from FindRuleVisitor by FullName, and the severity is
            // converted to its string form before it is looked up in "_severities".
            return new NotifViewModel(BuildNotificationFilters(r))
            {
                Id = IDStorage.GetID("_did", r.UniqueID),
                Element = IDStorage.GetID("_serid", r.DependencyID),
                Message = r.Message,
                ParentId = IDStorage.GetID("_packages", r.PackageName),
                PackageName5 = r.PackageName,
                Rank = IDStorage.GetID("_vid", r.FullName),
                SortOrder = IDStorage.GetID("_sources", r.WSPRelativeSourceCodeLocation),
                LineNumber = r.LineNumberInt,
                StartLine = r.SourceCodeLineNumber,
                SubSeverity = r.SourceCodeLineNumberStart,
                Category3 = FindRuleVisitor(r.FullName).Category,
                Description = r.HiveLocation,
                Title = r.WSPRelativeLocation,
                Label = r.FileLocation,
                Properties = GetProperties(r),
                Sequence = IDStorage.GetID("_severities", r.Severity.ToString()),
                TargetId = IDStorage.GetID("_serid", r.DependencyID)
            };
        }

        private bool IsAnalysisTypeMatch(SerializedException e)
        {
            // Compares the exception's VisitorType text with the string form of the current
            // AnalysisType.
            return e.VisitorType == AnalysisType.ToString();
        }

        private RuleNotificationViewModel CreateRuleNotification(SerializedRuleNotification n)
        {
            // Pairs the notification with the rule visitor that FindRuleVisitor returns for it.
            return new RuleNotificationViewModel(n, FindRuleVisitor(n));
        }

        private int GetRuleCheckId(RuleNotificationViewModel n)
        {
            // Like the other Get…CheckId helpers here, this passes the view model's CheckId text
            // through ParseDigits to obtain an integer.
            return ParseDigits(n.CheckId);
        }

        private MetricNotificationViewModel CreateMetricNotification(SerializedMetricNotification n)
        {
            // Pairs the metric notification with the first metric visitor that has the same
            // FullName; if none matches, FirstOrDefault supplies the default value.
            return new MetricNotificationViewModel(n,
                analysisResult.MetricVisitors.Where(v => v.FullName == n.FullName).FirstOrDefault());
        }

        private int GetMetricCheckId(MetricNotificationViewModel n)
        {
            return ParseDigits(n.CheckId);
        }

        private InventoryNotificationViewModel CreateInventoryNotification(SerializedInventoryNotification n)
        {
            // Looks up the inventory visitor by FullName in the same way, getting the default
            // value when none matches.
            return new InventoryNotificationViewModel(n,
                analysisResult.InventoryVisitors.Where(v => v.FullName == n.FullName).FirstOrDefault());
        }

        private int GetInventoryCheckId(InventoryNotificationViewModel n)
        {
            return ParseDigits(n.CheckId);
        }

        private DependencyNotificationViewModel CreateDependencyNotification(SerializedDependencyNotification n)
        {
            // Looks up the dependency visitor by FullName in the same way, getting the default
            // value when none matches.
            return new DependencyNotificationViewModel(n, analysisResult.DependencyVisitors.Where(v => v.FullName == n.FullName).FirstOrDefault());
        }

        private int GetDependencyCheckId(DependencyNotificationViewModel n)
        {
            return ParseDigits(n.CheckId);
        }

        private IEnumerable<SerializedStatisticDataEntry> GetStatisticEntries(SerializedStatisticData p)
        {
            // Keeps only the entries whose VisitorName passes HasVisitorNamed; the filter runs
            // lazily, and an empty Entries gives an empty sequence.
            return p.Entries.Where(HasKnownVisitor);
        }

        private bool HasKnownVisitor(SerializedStatisticDataEntry e)
        {
            return HasVisitorNamed(e.VisitorName);
        }

        private StatisticsDataViewModel CreateStatisticsData(SerializedStatisticData p, SerializedStatisticDataEntry k)
        {
            // PackageName comes from the package p, and every other field is looked up by
            // k.VisitorName. CheckId is filled from GetVisitorCheckId, which GetStatisticsCheckId
            // later reads through ParseDigits.
            return new StatisticsDataViewModel
            {
                VisitorName = k.VisitorName,
                VisitorCategoryName = GetVisitorCategory(k.VisitorName),
                Count = k.Number,
                CheckId = GetVisitorCheckId(k.VisitorName),
                PackageName = p.PackageName,
                ElementType = GetVisitorTargetType(k.VisitorName),
                Severity = IDStorage.GetID("_severities",GetFirstSeverityName(k.VisitorName))
            };
        }

        private int GetStatisticsCheckId(StatisticsDataViewModel d)
        {
            return ParseDigits(d.CheckId);
        }

        private int GetNotificationCheckId(NotificationViewModel n)
        {
            return ParseDigits(n.CheckId);
        }
    }
}
