/*
 * Turns the dependency notifications of an analysis into report data. ExternalDependenciesData and
 * SharePointDependenciesData each filter DependencyNotifications to the external or the SharePoint
 * ones, build a grid of
 * categories, targets and rows, serialize it to JSON and compress it. The two View properties
 * group the same notifications by target element type and pass them to BuildSubSection, which
 * makes a collapsed table with a detail grid per row. Suppressions and GetSuppressions read
 * analysisResult for the current AnalysisType. Rows point to their category and target through
 * IDStorage ids, and every property builds new output on each get.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Sdk.Reports;

namespace OBNOZO.Reports.Engine
{
    public partial class AnalysisResultReportViewModel : ReportViewModel
    {
        /// <summary>
        /// Builds the grid for the external dependencies in three passes over
        /// DependencyNotifications and returns it as a compressed JSON string. If nothing matches,
        /// the three lists stay empty and an empty grid is still serialized and compressed.
        /// </summary>
        public string ExternalDependenciesData
        {
            get
            {
                DependencyNotification notification;
                DependencyCategory category;
                DependencyTarget target;
                DependencyGrid grid = new DependencyGrid();

                #region category

                // Makes one category per distinct target element type, in order of first
                // appearance. GroupBy never yields an empty group, so FirstOrDefault here always
                // returns an item and never null.
                foreach (var targetGroup in DependencyNotifications
                    .Where(x => x.IsExternal)
                    .GroupBy(x => x.TargetElementType)
                    .ToList()
                    )
                {
                    category = new DependencyCategory();
                    category.id = IDStorage.GetID(Constants.OBNOZO_ElementTypeProperty, targetGroup.FirstOrDefault().TargetElementType);
                    category.Title = targetGroup.FirstOrDefault().TargetElementCategory;
                    category.desc = targetGroup.FirstOrDefault().VisitorDescription;
                    // Holds one id per distinct package in the group. For example, notifications
                    // from packages A, A and B give two ids, for A and then B.
                    category.fiPackage = targetGroup.GroupBy(y => y.PackageName).Select(y => IDStorage.GetID(Constants.OBNOZO_PackageProperty, y.First().PackageName)).ToArray();
                    // One id per visitor name in the group, each taken from the element type, which
                    // the group shares, so all the ids are the same.
                    category.fiDependencyType = targetGroup.GroupBy(y => y.VisitorName).Select(y => IDStorage.GetID(Constants.OBNOZO_DependencyTypeProperty, y.First().TargetElementType)).ToArray();
                    grid.Categories3.Add(category);
                }

                #endregion category

                #region target

                // Targets are keyed by display name and sorted by it, while categories keep source
                // order. Two element types that share a display name fall into one target, whose
                // CategoryId comes from its first notification.
                foreach (var targetGroup in DependencyNotifications
                    .Where(x => x.IsExternal)
                    .GroupBy(x => x.TargetElementDisplayName)
                    .OrderBy(x => x.Key)
                    .ToList()
                    )
                {
                    target = new DependencyTarget();
                    target.id = IDStorage.GetID(Constants.OBNOZO_TargetElementDisplayNameProperty, targetGroup.FirstOrDefault().TargetElementDisplayName);
                    target.Title = targetGroup.FirstOrDefault().TargetElementDisplayName;
                    target.CategoryId = IDStorage.GetID(Constants.OBNOZO_ElementTypeProperty, targetGroup.FirstOrDefault().TargetElementType);
                    target.fiPackage = targetGroup.GroupBy(y => y.PackageName).Select(g => IDStorage.GetID(Constants.OBNOZO_PackageProperty, g.First().PackageName)).ToArray();
                    target.fiDependencyType = targetGroup.GroupBy(y => y.VisitorName).Select(g => IDStorage.GetID(Constants.OBNOZO_DependencyTypeProperty, g.First().TargetElementType)).ToArray();
                    grid.Targets.Add(target);
                }

                #endregion target

                #region notification

                // Makes one row per matching notification, duplicates included. TargetIndex uses
                // the same property and display name as the target pass, which is how a row is
                // tied to its target.
                foreach (var row in DependencyNotifications.Where(x => x.IsExternal).ToList())
                {
                    notification = new DependencyNotification();
                    // The category id is taken from the row's visitor name.
                    notification.CategoryId = IDStorage.GetID(Constants.OBNOZO_VisitorNameProperty, row.VisitorName);
                    notification.TargetIndex = IDStorage.GetID(Constants.OBNOZO_TargetElementDisplayNameProperty, row.TargetElementDisplayName);
                    notification.SourceType = row.SourceElementType;
                    notification.SourceName = row.SourceElementDisplayName;
                    notification.Relation = row.Relationsship;
                    notification.TargetTitle = row.TargetElementType;
                    notification.TargetName = row.TargetElementDisplayName;
                    notification.Change = row.CheckId;
                    notification.desc = row.VisitorDescription;
                    notification.SourcePackage = row.PackageName;
                    notification.Location = row.FileLocation;
                    notification.Package3 = row.WSPRelativeLocation;
                    notification.Detail = row.HiveLocation;
                    // Rows carry single-element arrays so they have the same shape as the multi-id
                    // arrays on categories and targets.
                    notification.fiPackage = new int[] { IDStorage.GetID(Constants.OBNOZO_PackageProperty, row.PackageName) };
                    // This id is taken from the visitor display name, while categories and targets
                    // take their dependency type id from the element type.
                    notification.fiDependencyType = new int[] { IDStorage.GetID(Constants.OBNOZO_DependencyTypeProperty, row.VisitorDisplayName) };
                    grid.Notifications4.Add(notification);
                }

                #endregion notification

                // The JSON text is compressed only after serialization, so a reader has to
                // decompress it before parsing.
                return OBNOZO.Reports.Engine.Compression.SevenZipHelper.Compress(ToJSON(grid));
            }
        }

        /// <summary>
        /// Runs the same three passes as ExternalDependenciesData but filters to the SharePoint
        /// dependencies. Any change to one property has to be repeated in the other to keep
        /// the two grids in the same shape.
        /// </summary>
        public string SharePointDependenciesData
        {
            get
            {
                DependencyNotification notification;
                DependencyCategory category;
                DependencyTarget target;
                DependencyGrid grid = new DependencyGrid();

                #region category

                foreach (var targetGroup in DependencyNotifications
                    .Where(x => x.IsSharePoint)
                    .GroupBy(x => x.TargetElementType)
                    .ToList()
                    )
                {
                    category = new DependencyCategory();
                    category.id = IDStorage.GetID(Constants.OBNOZO_ElementTypeProperty, targetGroup.FirstOrDefault().TargetElementType);
                    category.Title = targetGroup.FirstOrDefault().TargetElementCategory;
                    category.desc = targetGroup.FirstOrDefault().VisitorDescription;
                    category.fiPackage = targetGroup.GroupBy(y => y.PackageName).Select(y => IDStorage.GetID(Constants.OBNOZO_PackageProperty, y.First().PackageName)).ToArray();
                    category.fiDependencyType = targetGroup.GroupBy(y => y.VisitorName).Select(y => IDStorage.GetID(Constants.OBNOZO_DependencyTypeProperty, y.First().TargetElementType)).ToArray();
                    grid.Categories3.Add(category);
                }

                #endregion category

                #region target

                foreach (var targetGroup in DependencyNotifications
                    .Where(x => x.IsSharePoint)
                    .GroupBy(x => x.TargetElementDisplayName)
                    .OrderBy(x => x.Key)
                    .ToList()
                    )
                {
                    target = new DependencyTarget();
                    target.id = IDStorage.GetID(Constants.OBNOZO_TargetElementDisplayNameProperty, targetGroup.FirstOrDefault().TargetElementDisplayName);
                    target.Title = targetGroup.FirstOrDefault().TargetElementDisplayName;
                    target.CategoryId = IDStorage.GetID(Constants.OBNOZO_ElementTypeProperty, targetGroup.FirstOrDefault().TargetElementType);
                    target.fiPackage = targetGroup.GroupBy(y => y.PackageName).Select(g => IDStorage.GetID(Constants.OBNOZO_PackageProperty, g.First().PackageName)).ToArray();
                    target.fiDependencyType = targetGroup.GroupBy(y => y.VisitorName).Select(g => IDStorage.GetID(Constants.OBNOZO_DependencyTypeProperty, g.First().TargetElementType)).ToArray();
                    grid.Targets.Add(target);
                }

                #endregion target

                #region notification

                foreach (var row in DependencyNotifications.Where(x => x.IsSharePoint).ToList())
                {
                    notification = new DependencyNotification();
                    notification.CategoryId = IDStorage.GetID(Constants.OBNOZO_VisitorNameProperty, row.VisitorName);
                    notification.TargetIndex = IDStorage.GetID(Constants.OBNOZO_TargetElementDisplayNameProperty, row.TargetElementDisplayName);
                    notification.SourceType = row.SourceElementType;
                    notification.SourceName = row.SourceElementDisplayName;
                    notification.Relation = row.Relationsship;
                    notification.TargetTitle = row.TargetElementType;
                    notification.TargetName = row.TargetElementDisplayName;
                    notification.Change = row.CheckId;
                    notification.desc = row.VisitorDescription;
                    notification.SourcePackage = row.PackageName;
                    notification.Location = row.FileLocation;
                    notification.Package3 = row.WSPRelativeLocation;
                    notification.Detail = row.HiveLocation;
                    notification.fiPackage = new int[] { IDStorage.GetID(Constants.OBNOZO_PackageProperty, row.PackageName) };
                    notification.fiDependencyType = new int[] { IDStorage.GetID(Constants.OBNOZO_DependencyTypeProperty, row.VisitorDisplayName) };
                    grid.Notifications4.Add(notification);
                }

                #endregion notification

                return OBNOZO.Reports.Engine.Compression.SevenZipHelper.Compress(ToJSON(grid));
            }
        }

        /// <summary>
        /// Groups the notifications of SharePoint dependencies by target element type and
        /// returns a report with the single subsection that BuildSubSection makes from those
        /// groups.
        /// </summary>
        public ReportView SharePointDependenciesView
        {
            get
            {
                ReportView report = new ReportView();
                var subsections = new List<SubSectionWithTable>();

                // ToList materializes the groups into the List type that BuildSubSection takes.
                var dependencyNotifications = DependencyNotifications.Where(x => x.IsSharePoint).GroupBy(x => x.TargetElementType).ToList();
                subsections.Add(BuildSubSection("SharePoint Server Dependencies", "SharePoint Server Dependencies", dependencyNotifications));

                report.SubSections = subsections;
                return report;
            }
        }

        /// <summary>
        /// Does the same as SharePointDependenciesView, but filters to the external dependencies.
        /// </summary>
        public ReportView ExternalDependenciesView
        {
            get
            {
                ReportView report = new ReportView();
                var subsections = new List<SubSectionWithTable>();

                var dependencyNotifications = DependencyNotifications.Where(x => x.IsExternal).GroupBy(x => x.TargetElementType).ToList();
                subsections.Add(BuildSubSection("Server Objects", "External Dependencies", dependencyNotifications));

                report.SubSections = subsections;
                return report;
            }
        }


        /// <summary>
        /// Builds a collapsed two-column table with one row per group, in the order the groups
        /// arrive. Each row gets a child grid from BuildDependencyDetailGrid. An empty list yields
        /// a subsection with columns but no rows.
        /// </summary>
        private SubSectionWithTable BuildSubSection(string title, string description, List<IGrouping<string, DependencyNotificationViewModel>> list)
        {
            var subsect = new SubSectionWithTable();
            // Removing the hyphens from a new GUID leaves 32 hex characters, so every call
            // produces a different ID, even for two builds of the same view.
            subsect.ID = System.Guid.NewGuid().ToString().Replace("-", string.Empty);
            subsect.Title = title;
            subsect.Description = description;
            subsect.TableGrid = new TableGrid();
            subsect.TableGrid.Collapsed = true;
            subsect.TableGrid.ShowMinimalGrids = ShowMinimalGrids;
            // Only these two columns are declared. The other row values added below have no column
            // of their own.
            subsect.TableGrid.AddColumn("TargetCategory", "Type", "Category", 0, false, string.Empty);
            subsect.TableGrid.AddColumn("TargetElementDisplayName", "TargetElementDisplayName", "Element", 100, false, "Click for detail");
            foreach (var items in list)
            {
                var row = new TableGridRow(subsect.TableGrid);
                // Category comes from the first notification of the group. Groups are never empty,
                // so this lookup does not return null.
                row.AddRowValue("TargetCategory", items.FirstOrDefault().TargetElementCategory);
                // These values are deferred LINQ queries, so they are counted when read and not
                // here. Each is a sequence with one count per group. For example, packages A, A
                // and B give 2 and then 1.
                row.AddRowValue("Packages", items.GroupBy(x => x.PackageName).Select(x => x.Count()));
                // Counts the notifications for each distinct severity in the group, in order of
                // first appearance.
                row.AddRowValue("ErrorCount", items.GroupBy(x => x.Severity).Select(x => x.Count()));
                row.AddRowValue("NotificationCount", items.GroupBy(x => x.PackageName).Select(x => x.Count()));
                row.AddRowValue("Suppressions", items.GroupBy(x => x.PackageName).Select(x => x.Count()));
                subsect.TableGrid.Rows.Add(row);
                // The child grid is built from the same group as the row, so it holds that target
                // type's notifications.
                row.ChildTableGrid = BuildDependencyDetailGrid(items);
            }

            return subsect;
        }


        /// <summary>
        /// Returns the suppressed notifications for the current AnalysisType as view models. Each
        /// one is paired with its visitor, looked up by full name.
        /// </summary>
        public List<NotificationViewModel> Suppressions
        {
            get
            {
                var suppressionCollection = new List<NotificationViewModel>();
                SerializedVisitor[] notifications = null;
                SerializedNotification[] suppressedNotifications = null;
                // Each known analysis type selects its own pair of suppressed array and visitor
                // array. Any other value leaves suppressedNotifications null.
                switch (AnalysisType)
                {
                    case AnalysisType.Rule:
                        suppressedNotifications = analysisResult.SuppressedRuleNotifications;
                        notifications = analysisResult.RuleVisitors;
                        break;
                    case AnalysisType.Dependency:
                        suppressedNotifications = analysisResult.SuppressedDependencyNotifications;
                        notifications = analysisResult.DependencyVisitors;
                        break;
                    case AnalysisType.Inventory:
                        suppressedNotifications = analysisResult.SuppressedInventoryNotifications;
                        notifications = analysisResult.InventoryVisitors;
                        break;
                    case AnalysisType.Metric:
                        suppressedNotifications = analysisResult.SuppressedMetricNotifications;
                        notifications = analysisResult.MetricVisitors;
                        break;
                    default:
                        suppressedNotifications = null;
                        break;
                }
                // A null array, whether from an unknown type or a known type with no suppressions,
                // returns the empty list created above and never null.
                if (suppressedNotifications != null)
                {
                    suppressionCollection = suppressedNotifications.Select(x =>
                    {
                        // A full name that no visitor has leaves visitorData null, and the view
                        // model is still built with that null.
                        SerializedVisitor visitorData = notifications.FirstOrDefault(v => v.FullName == x.FullName);
                        var notViewModel = new NotificationViewModel(x, visitorData);
                        // Every view model is stamped with the type that chose its source, so they
                        // all carry the same AnalysisType.
                        notViewModel.AnalysisType = AnalysisType;
                        return notViewModel;
                    }).ToList();
                }


                return suppressionCollection;
            }
        }
        /// <summary>
        /// Wraps the sections from BuildSuppressionSections in a new report on every get.
        /// </summary>
        public ReportView GetSuppressions
        {
            get
            {
                return new ReportView()
                {
                    SubSections = BuildSuppressionSections()

                };
            }
        }
    }
}
