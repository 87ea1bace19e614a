/*
 * Turns the flat dependency and rule notification lists into report sub-sections: dependency
 * findings are grouped by dependency type and rule findings by category name. Each sub-section
 * gets a fresh hexadecimal ID and a summary TableGrid whose columns and detail properties are
 * declared first. It then gets one row per inner group, with values read from that group's first
 * notification. Every row gets a child grid from BuildFindingsGrid.
 * FormatHiddenCount is shared by both section builders to flag rows holding fewer notifications
 * than the recorded total.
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
        /// <summary>
        /// Produces one sub-section per distinct VisitorDependencyType in DependencyNotifications,
        /// and an empty list when there are none.
        /// </summary>
        private List<SubSectionWithTable> BuildDependencySections()
        {
            List<SubSectionWithTable> results = new List<SubSectionWithTable>();
            // Notifications keeps only the first notification per CheckId, so NumberOfViolations
            // counts distinct checks: notifications for checks A, A, B, C, C give 3.
            // DependencyNotifications keeps all of them for the rows built below. FirstOrDefault
            // cannot yield null inside a group, since GroupBy never produces empty groups.
            foreach (VisitorGroupResultViewModel x in DependencyNotifications.GroupBy(t => t.VisitorDependencyType).Select((g, i) => new VisitorGroupResultViewModel
            {
                VisitorCategoryName = g.FirstOrDefault().VisitorDependencyType,
                Notifications = g.GroupBy(t => t.CheckId).Select((c, j) => c.FirstOrDefault()).ToList(),
                NumberOfViolations = g.GroupBy(t => t.CheckId).Count(),
                Analyzer = g.FirstOrDefault().Analyzer,
                LearnMoreLink = g.FirstOrDefault().Help,
                VisitorCategoryID = g.FirstOrDefault().VisitorDependencyType,
                VisitorDependencyType = g.FirstOrDefault().VisitorDependencyType,

                VisitorDependencyTypeIndex = 1,
                DependencyNotifications = g.ToList()
            }).ToList())
            {
                SubSectionWithTable subSection = new SubSectionWithTable();
                // A GUID with its hyphens removed leaves 32 hex characters, new on every call, so
                // section IDs differ between report runs.
                subSection.ID = Guid.NewGuid().ToString().Replace("-", string.Empty);
                subSection.Title = x.VisitorCategoryName;

                subSection.Description = x.VisitorCategoryDescription;
                // The sub-section is added before its grid is filled; the list holds the same
                // reference, so the later changes still reach the returned result.
                results.Add(subSection);

                // Columns and detail properties are declared before any row is built, and the loop
                // below fills them by the same string keys.
                subSection.TableGrid = new TableGrid();
                subSection.TableGrid.ShowMinimalGrids = ShowMinimalGrids;
                subSection.TableGrid.AddColumn("Severity", "Severity", "Severity", 36, false, "Severity");
                subSection.TableGrid.AddColumn("Executor", "Executor", "Text", 0, false, string.Empty);

                subSection.TableGrid.AddColumn("Category", "Category", "Text", 100, true, string.Empty);

                subSection.TableGrid.AddColumn("NumberOfViolations", "NumberOfViolations", "Number", 100, false, "Number Of Violations");

                // Detail properties are row values shown apart from the columns; each name here
                // must match an AddRowValue key in the loop.
                subSection.TableGrid.AddDetailProperty("CheckId", "CheckId");
                subSection.TableGrid.AddDetailProperty("Description", "Description");
                subSection.TableGrid.AddDetailProperty("Analyzer", "Analyzer");
                // The same resource-string key is used as name and label; its row value is the
                // highlighted count from FormatHiddenCount.
                subSection.TableGrid.AddDetailProperty(ResourceStrings.GetString(-843515089), ResourceStrings.GetString(-843515089));

                // One row per CheckId within this dependency type; every summary value is taken
                // from the group's first notification.
                foreach (var g in x.DependencyNotifications.GroupBy(t => t.CheckId).ToList())
                {

                    TableGridRow row = new TableGridRow(subSection.TableGrid);
                    row.AddRowValue("Severity", g.FirstOrDefault().Severity);


                    row.AddRowValue("Executor", g.FirstOrDefault().VisitorDisplayName);

                    row.AddRowValue("Category", g.FirstOrDefault().VisitorCategoryName);



                    // The shown number is the notification's own NumberOfNotifications, not the
                    // group size; FormatHiddenCount compares the two.
                    row.AddRowValue("NumberOfViolations", g.FirstOrDefault().NumberOfNotifications);
                    row.AddRowValue("CheckId", g.FirstOrDefault().CheckId);
                    row.AddRowValue("Description", g.FirstOrDefault().HTMLSafeDescription);
                    row.AddRowValue("Analyzer", g.FirstOrDefault().Analyzer);
                    // Shows a highlighted count only when the group holds fewer notifications than
                    // its NumberOfNotifications, for example 3 of 10; otherwise the value is an
                    // empty string.
                    row.AddRowValue(ResourceStrings.GetString(-843515089), FormatHiddenCount(g.Count(), g.FirstOrDefault().NumberOfNotifications));


                    // These four values are unevaluated LINQ queries over g, giving group sizes by
                    // index, severity, dependency type and analyzer; they are computed only when
                    // enumerated.
                    row.AddRowValue(ResourceStrings.GetString(-843517618), g.GroupBy(t => x.VisitorDependencyTypeIndex.ToString()).Select(tg => tg.Count()));
                    row.AddRowValue(ResourceStrings.GetString(-843517634), g.GroupBy(t => t.Severity).Select(tg => tg.Count()));
                    row.AddRowValue(ResourceStrings.GetString(-843517655), g.GroupBy(t => t.VisitorDependencyType).Select(tg => tg.Count()));
                    row.AddRowValue(ResourceStrings.GetString(-843517671), g.GroupBy(t => t.Analyzer).Select(tg => tg.Count()));

                    subSection.TableGrid.Rows.Add(row);
                    // The child grid is attached after the row joins the grid and is built from
                    // the same CheckId group.
                    row.ChildTableGrid = BuildFindingsGrid(g);
                }
            }
            return results;
        }

        /// <summary>
        /// Summarizes by target element: one child row per distinct TargetElementDisplayName,
        /// holding the number of notifications aimed at it.
        /// </summary>
        private TableGrid BuildTargetCountGrid(IGrouping<string, SerializedDependencyNotification> g)
        {
            TableGrid childtabelgrid = new TableGrid();
            childtabelgrid.AddColumn("Element", "Element", "Text", 0, false, string.Empty);
            childtabelgrid.AddColumn("VisitorDependencyType", "VisitorDependencyType", "Number", 100, false, string.Empty);

            // GroupBy keeps first-appearance order, so sorting by dependency type first fixes the
            // row order. Targets X, Y, X give rows X with "2" and Y with "1", the count stored as
            // a string.
            foreach (var Notes in g.OrderBy(t => t.VisitorDependencyType).GroupBy(t => t.TargetElementDisplayName).ToList())
            {
                TableGridRow childrow = new TableGridRow(childtabelgrid);
                childrow.AddRowValue("Element", Notes.FirstOrDefault().TargetElementDisplayName);
                childrow.AddRowValue("VisitorDependencyType", Notes.Count().ToString());


                childtabelgrid.Rows.Add(childrow);
            }
            return childtabelgrid;
        }
        /// <summary>
        /// Lists one child row per finding, carrying source and target element, project, locations
        /// and a source snippet.
        /// </summary>
        private TableGrid BuildDependencyDetailGrid(IGrouping<string, DependencyNotificationViewModel> g)
        {
            TableGrid childtabelgrid = new TableGrid();
            // Rows are grouped on the Element key, which holds the target element name shown under
            // the Target Element Name header.
            childtabelgrid.GroupedBy = "Element";

            childtabelgrid.AddColumn("Element Category", "Element Category", "Text", 0, true, string.Empty);
            childtabelgrid.AddColumn("Element Name", "Element Name", "Text", 0, false, string.Empty);
            childtabelgrid.AddColumn("Dependency Type", "Dependency Type", "Text", 0, false, string.Empty);
            childtabelgrid.AddColumn("Target Element Category", "Target Element Category", "Text", 0, true, string.Empty);
            childtabelgrid.AddColumn("Element", "Target Element Name", "Text", 0, false, string.Empty);

            childtabelgrid.AddColumn("Project Name", "ProjectID", "Text", 0, true, string.Empty);
            childtabelgrid.AddColumn("ProjectType", "ProjectType", "Text", 0, true, string.Empty);
            childtabelgrid.AddColumn("VisitorDisplayName", "VisitorDisplayName", "Text", 0, true, string.Empty);


            childtabelgrid.AddDetailProperty("CheckId", "CheckId");
            childtabelgrid.AddDetailProperty("Description", "Description");
            childtabelgrid.AddDetailProperty("Analyzer", "Analyzer");
            childtabelgrid.AddDetailProperty("Project Name", ResourceStrings.GetString(-843517265));
            childtabelgrid.AddDetailProperty("FileLocation", "FileLocation");
            childtabelgrid.AddDetailProperty("WSPRelativeLocation", "WSPRelativeLocation");
            childtabelgrid.AddDetailProperty("HiveLocation", "HiveLocation");
            childtabelgrid.AddDetailProperty("SourceCode", "SourceCode");


            foreach (DependencyNotificationViewModel Note in g)
            {
                TableGridRow childrow = new TableGridRow(childtabelgrid);
                childrow.AddRowValue("Element Category", Note.SourceElementCategory);
              
                childrow.AddRowValue("Element Name", Note.SourceElementDisplayName);
               
                childrow.AddRowValue("Dependency Type", Note.Relationsship);
               
                childrow.AddRowValue("Target Element Category", Note.TargetElementCategory);
              
                childrow.AddRowValue("Element", Note.TargetElementDisplayName);
               
                childrow.AddRowValue("Project Name", Note.PackageName);
               
                childrow.AddRowValue("ProjectType", Note.SourceElementType);
                // Stores the ID that IDStorage.GetID returns for the package name under the
                // ProjectID key, while Project Name holds the package name itself.
                childrow.AddRowValue("ProjectID", IDStorage.GetID("ProjectID", Note.PackageName));
                childrow.AddRowValue("VisitorDisplayName", Note.VisitorDisplayName);
              
                childrow.AddRowValue("CheckId", Note.CheckId);
              
                childrow.AddRowValue("Description", Note.HTMLSafeDescription);
              
                childrow.AddRowValue("Analyzer", Note.Analyzer);
                childrow.AddRowValue("FileLocation", Note.FileLocation);
                childrow.AddRowValue("WSPRelativeLocation", Note.WSPRelativeLocation);
                childrow.AddRowValue("HiveLocation", Note.HiveLocation);
                // Source code, its format and both line numbers travel as one dictionary under the
                // SourceCode detail key; the line numbers are turned into strings because the
                // dictionary holds strings.
                var codeSnipDets = new Dictionary<string, string>();

                codeSnipDets.Add("SourceCode", Note.HTMLSafeSourceCode);
                codeSnipDets.Add("SourceCodeFormat", Note.SourceCodeFormat);

                codeSnipDets.Add("SourceCodeLineNumber", Note.SourceCodeLineNumber.ToString());
                codeSnipDets.Add("SourceCodeLineNumberStart", Note.SourceCodeLineNumberStart.ToString());
                childrow.AddRowValue("SourceCode", codeSnipDets);

                childtabelgrid.Rows.Add(childrow);
            }
            return childtabelgrid;
        }

        /// <summary>
        /// Produces one sub-section per VisitorCategoryName in RuleNotifications, with
        /// pattern-oriented titles and extra detail properties.
        /// </summary>
        private List<SubSectionWithTable> BuildRuleSections()
        {
            List<SubSectionWithTable> results = new List<SubSectionWithTable>();
            // Rule groups get a fixed dependency-type label and index 0. The Where filter keeps
            // notifications matching the first one's category, which, given the grouping key, is
            // every notification in g, and of those the dependency notifications: none.
            foreach (VisitorGroupResultViewModel x in RuleNotifications.GroupBy(t => t.VisitorCategoryName).Select((g, i) => new VisitorGroupResultViewModel
            {
                VisitorCategoryName = g.FirstOrDefault().VisitorCategoryName,
                Notifications = g.GroupBy(t => t.CheckId).Select((c, j) => c.FirstOrDefault()).ToList(),

                NumberOfViolations = g.GroupBy(t => t.CheckId).Count(),
                Analyzer = g.FirstOrDefault().Analyzer,
                LearnMoreLink = g.FirstOrDefault().Help,
                VisitorCategoryID = g.FirstOrDefault().VisitorCategoryName,
                VisitorDependencyType = "No Dependency",
                VisitorDependencyTypeIndex = 0,
                DependencyNotifications = g.Where(tg => tg.VisitorCategoryName == g.FirstOrDefault().VisitorCategoryName).OfType<DependencyNotificationViewModel>().ToList()
            }).ToList())
            {
                SubSectionWithTable subSection = new SubSectionWithTable();
                subSection.ID = Guid.NewGuid().ToString().Replace("-", string.Empty);
                subSection.Title = x.VisitorCategoryName;

                subSection.Description = x.VisitorCategoryDescription;
                results.Add(subSection);

                subSection.TableGrid = new TableGrid();
                // Headings for the detail panel and for the child element list.
                subSection.TableGrid.DetailTitle = "Patterns List";
                subSection.TableGrid.DetailChildsTitle = "Elements List";

                subSection.TableGrid.ShowMinimalGrids = ShowMinimalGrids;
                subSection.TableGrid.AddColumn("Severity", "Severity", "Severity", 36, false, "Severity");
                subSection.TableGrid.AddColumn("Executor", "Executor", "Text", 0, false, string.Empty);

                subSection.TableGrid.AddColumn("Category", "Category", "Text", 100, true, string.Empty);

                subSection.TableGrid.AddColumn("VisitorType", "Pattern Name", "Text", 100, true, string.Empty);
                subSection.TableGrid.AddColumn("NumberOfViolations", "NumberOfViolations", "Number", 100, false, "Number Of Violations");

                subSection.TableGrid.AddDetailProperty("Description", "Description");
                subSection.TableGrid.AddDetailProperty("Resolution", "Resolution");
                subSection.TableGrid.AddDetailProperty("ExternalResources", "ExternalResources");
                // In minimal mode CheckId and Analyzer are neither declared nor filled; the same
                // condition guards both places, so declared keys and row values stay matched.
                if (!ShowMinimalGrids)
                {
                    subSection.TableGrid.AddDetailProperty("CheckId", "CheckId");
                    subSection.TableGrid.AddDetailProperty("Analyzer", "Analyzer");
                }
                subSection.TableGrid.AddDetailProperty("Help", "Help");
                subSection.TableGrid.AddDetailProperty(ResourceStrings.GetString(-843515089), ResourceStrings.GetString(-843515089));

                // x.Notifications already share one category name, so this grouping yields a
                // single row per sub-section, built from the first check in that category.
                foreach (var g in x.Notifications.GroupBy(t => t.VisitorCategoryName).ToList())
                {


                    TableGridRow row = new TableGridRow(subSection.TableGrid);
                    row.AddRowValue("Severity", g.FirstOrDefault().Severity);

                    row.AddRowValue("Executor", g.FirstOrDefault().VisitorDisplayName);

                    row.AddRowValue("Category", g.FirstOrDefault().VisitorCategoryName);



                    row.AddRowValue("VisitorType", g.FirstOrDefault().VisitorType);
                    // Unlike the dependency section, the count is stored here as a string.
                    row.AddRowValue("NumberOfViolations", g.FirstOrDefault().NumberOfNotifications.ToString() );

                    row.AddRowValue("Description", g.FirstOrDefault().HTMLSafeDescription);
                    // Resolution text is passed through ReportHelper.MakeHTMLReady before display.
                    row.AddRowValue("Resolution", ReportHelper.MakeHTMLReady( g.FirstOrDefault().Resolution));
                    row.AddRowValue("ExternalResources", g.FirstOrDefault().ExternalLinks);
                    if (!ShowMinimalGrids)
                    {
                        row.AddRowValue("CheckId", g.FirstOrDefault().CheckId);
                        row.AddRowValue("Analyzer", g.FirstOrDefault().Analyzer + " - " + g.FirstOrDefault().AnalyzerUrl);
                    }
                    row.AddRowValue("Help", g.FirstOrDefault().Help + " - " + g.FirstOrDefault().Help);
                    // g.Count() here is the number of distinct checks in the category, compared
                    // against the first check's NumberOfNotifications.
                    row.AddRowValue(ResourceStrings.GetString(-843515089), FormatHiddenCount(g.Count(), g.FirstOrDefault().NumberOfNotifications));
                    // These values are joined with no separator: the first concatenates the
                    // distinct dependency-type keys and the others concatenate counts, so counts 2
                    // and 13 become "213".
                    row.AddRowValue(ResourceStrings.GetString(-843517936), string.Join(string.Empty, g.GroupBy(t => x.VisitorDependencyType).Select(tg => tg.Key)));
                    row.AddRowValue(ResourceStrings.GetString(-843517944), string.Join(string.Empty, g.GroupBy(t => t.Severity).Select(tg => tg.Count().ToString())));
                    row.AddRowValue(ResourceStrings.GetString(-843517721), string.Join(string.Empty, g.GroupBy(t => t.VisitorName).Select(tg => tg.Count().ToString())));

                    subSection.TableGrid.Rows.Add(row);
                    // Attaches the child grid built from this category's per-check notifications.
                    row.ChildTableGrid = BuildFindingsGrid(g);
                }
            }
            return results;
        }

        /// <summary>
        /// Returns the count inside a colored HTML font tag when _numViolations is below _total: 4
        /// of 9 gives the tagged 4, while equal or larger values give an empty string.
        /// </summary>
        private string FormatHiddenCount(int _numViolations, int _total)
        {
            if (_numViolations < _total)
                return "<font color=#C54F47  > " + _numViolations + "</font>";
            return string.Empty;
        }

    }
}
