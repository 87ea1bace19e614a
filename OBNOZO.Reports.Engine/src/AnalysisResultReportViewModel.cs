/*
 * Turns one analysis result into the lists an HTML report page needs: categories, packages, rule
 * visitors, notifications, severity counts and source-file excerpts. Each list item carries
 * filters, which are arrays of integer IDs from IDStorage keyed by a kind ("package", "severity",
 * "category", "visitor"), so the page can cross-filter items by shared IDs. Every public list is
 * rebuilt from the analysis result and the RuleNotifications member on each access; nothing is
 * cached between reads. AllCompressed pulls all of the lists together, serializes them to JSON and
 * compresses the text for embedding. License activation state is passed straight through from the
 * analysis result.
 */
using OBNOZO.Reports.Engine.Compression;
using System;
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Sdk.Reports;
using System.Collections;
using OBNOZO.Engine.PortableSerializer;
using System.Web.Script.Serialization;

namespace OBNOZO.Reports.Engine
{
    public partial class AnalysisResultReportViewModel : ReportViewModel
    {
        private List<DependencyNotificationViewModel> sharePointDependencyCache;
        private OBNOZOAnalysisResult analysisResult;
        private static IEnumerable<DependencyNode> allElementsCache;
        private RuleNotificationViewModel[] ruleNotificationCache;
        private MetricNotificationViewModel[] metricNotificationCache;
        private InventoryNotificationViewModel[] inventoryNotificationCache;
        private DependencyNotificationViewModel[] dependencyNotificationCache;

        /// <summary>
        /// Builds a view model for a whole report; SectionID is left empty because there is no
        /// enclosing section.
        /// </summary>
        public AnalysisResultReportViewModel(OBNOZOAnalysisResult _result, IReport parentReport, IReportToGenerate parentGeneratedReport)
            : base(parentReport, parentGeneratedReport)
        {
            this.analysisResult = _result;
            this.SectionID = string.Empty;
            InitializeIdentifiers();
        }

        /// <summary>
        /// Builds a view model for one report section; SectionID takes the section's ID so that
        /// notifications can be tied to it.
        /// </summary>
        public AnalysisResultReportViewModel(OBNOZOAnalysisResult _result, IReportSection parentReportSection, IReportToGenerate parentGeneratedReport)
            : base(parentReportSection, parentGeneratedReport)
        {
            this.analysisResult = _result;
            this.SectionID = parentReportSection.GetID();
            InitializeIdentifiers();
        }

        object sharePointDependencyLock = new object();
        object sharePointGroupLock = new object();
        object externalCategoryLock = new object();
        object externalSolutionLock = new object();

        List<GroupResult> sharePointGroupCache;
        List<GroupResult> externalCategoryGroupCache;
        List<GroupResult> externalSolutionGroupCache;

        /// <summary>
        /// Requests IDs up front with IDStorage.GetID so that these five keys are registered before
        /// any filter is built; all five calls use the "severity" kind.
        /// </summary>
        void InitializeIdentifiers()
        {
            IDStorage.GetID("severity","severity");
            IDStorage.GetID("severity","category");
            IDStorage.GetID("severity","packages");
            IDStorage.GetID("severity","sourcefiles");
            IDStorage.GetID("severity","rulenotifications");
        }

        public bool HasActivationIssue
        {
            get
            {
                return analysisResult.LicenseHasActivationIssue;
            }
        }

        public string HasActivationIssueString
        {
            get
            {
                // Gives "true" or "false" in lower case, so the value can be written into script
                // as a literal.
                return HasActivationIssue.ToString().ToLower();
            }
        }


        public string ChallengeCode
        {
            get
            {
                // Turns a null challenge code into an empty string so the page never receives
                // null; a non-empty code is returned unchanged.
                if (string.IsNullOrEmpty(analysisResult.LicenseChallengeCode))
                    return string.Empty;
                return analysisResult.LicenseChallengeCode;
            }
        }

        public string ActivationString
        {
            get
            {
                return analysisResult.LicenseActivationString;
            }
        }

        public List<CategoryViewModel> Categories
        {
            get
            {
                // Makes one entry per distinct visitor category. Each entry's filters come from
                // the notifications in that category and the visitors in that group.
                return analysisResult.RuleVisitors
                    .GroupBy(ruleVisitor => ruleVisitor.Category)
                    .Select(ruleVisitorGroup => new CategoryViewModel(this.BuildAnalysisFilters(ruleVisitorGroup.Key, RuleNotifications.Where(notif => notif.VisitorCategoryName == ruleVisitorGroup.Key).ToArray(), ruleVisitorGroup.ToArray()))
                    {
                        id = IDStorage.GetID("category", ruleVisitorGroup.Key),
                        Title = ruleVisitorGroup.Key,
                        desc = ruleVisitorGroup.First().CategoryDescription
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// Returns four filters (package, severity, category, visitor), each holding the distinct
        /// IDs found among the given items. The notifications are narrowed to the category again
        /// here, so callers may pass a wider set. The category filter is built from the visitors
        /// rather than the notifications, so for a group from Categories it holds a single ID.
        /// </summary>
        private Filter[] BuildAnalysisFilters(string category, NotificationViewModel[] notifications, SerializedVisitor[] visitors)
        {
            var categoryNotifications = notifications.Where(notif => notif.VisitorCategoryName == category);
            List<Filter> filters = new List<Filter>();
            filters.Add(new Filter()
            {
                Name = "package",
                Values = categoryNotifications.GroupBy(p => p.PackageName).Select(p => IDStorage.GetID("package", p.Key)).ToArray()
            });
            filters.Add(new Filter()
            {
                Name = "severity",
                Values = categoryNotifications.GroupBy(p => p.Severity).Select(p => IDStorage.GetID("severity", p.Key.ToString())).ToArray()
            });
            filters.Add(new Filter()
            {
                Name = "category",
                Values = visitors.GroupBy(p => p.Category).Select(p => IDStorage.GetID("category", p.Key)).ToArray()
            });
            filters.Add(new Filter()
            {
                Name = "visitor",
                Values = categoryNotifications.GroupBy(p => p.ElementName).Select(p => IDStorage.GetID("visitor", p.Key)).ToArray()
            });
            return filters.ToArray();
        }

        public List<PackageViewModel> Packages
        {
            get
            {
                // Groups the raw analysis notifications by package name to get the package list,
                // while the filters use the RuleNotifications view models for that package.
                return analysisResult.RuleNotifications
                    .GroupBy(ruleNotif => ruleNotif.PackageName)
                    .Select(ruleGroup => new PackageViewModel(BuildRuleFilters(ruleGroup.Key, RuleNotifications.Where(notif => notif.PackageName == ruleGroup.Key).ToArray()))
                    {
                        Id = IDStorage.GetID("package", ruleGroup.Key),
                        Title = ruleGroup.Key
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// Follows the same pattern as BuildAnalysisFilters, but every filter, category included,
        /// comes from the package's notifications; the package filter therefore holds that one
        /// package's ID.
        /// </summary>
        private Filter[] BuildRuleFilters(string packageName, RuleNotificationViewModel[] notifications)
        {
            var packageNotifications = notifications.Where(notif => notif.PackageName == packageName);
            List<Filter> filters = new List<Filter>();
            filters.Add(new Filter()
            {
                Name = "package",
                Values = packageNotifications.GroupBy(p => p.PackageName).Select(p => IDStorage.GetID("package", p.Key)).ToArray()
            });
            filters.Add(new Filter()
            {
                Name = "severity",
                Values = packageNotifications.GroupBy(p => p.Severity).Select(p => IDStorage.GetID("severity", p.Key.ToString())).ToArray()
            });
            filters.Add(new Filter()
            {
                Name = "category",
                Values = packageNotifications.GroupBy(p => p.VisitorCategoryName).Select(p => IDStorage.GetID("category", p.Key)).ToArray()
            });
            filters.Add(new Filter()
            {
                Name = "visitor",
                Values = packageNotifications.GroupBy(p => p.ElementName).Select(p => IDStorage.GetID("visitor", p.Key)).ToArray()
            });
            return filters.ToArray();
        }

        public List<VisitorViewModel> Visitors
        {
            get
            {
                // Projects each rule visitor that has notifications, keyed by its full name, with
                // its category and texts.
                return analysisResult.RuleVisitors.Select(ruleVisitor => new VisitorViewModel(BuildVisitorFilters(ruleVisitor, RuleNotifications.Where(ruleVisitorNotifications => ruleVisitorNotifications.FullName == ruleVisitor.FullName).ToArray()))
                {
                    id = IDStorage.GetID("visitor", ruleVisitor.FullName),
                    Category4 = IDStorage.GetID("category", ruleVisitor.Category),
                    Chapter = ruleVisitor.CheckId,
                    Title = ruleVisitor.DisplayName,
                    desc = ruleVisitor.Description,
                    Recommendation = ruleVisitor.Resolution,
                    Remarks = ruleVisitor.Remarks,
                    Analysis = ruleVisitor.AnalyzerName,
                    Author = ruleVisitor.AnalyzerAuthor,
                    Help = ruleVisitor.Help,
                    Links = ruleVisitor.ExternalLinks
                        }).Where(visitorVM => visitorVM.fiSeverity.Length != 0).ToList();
            }
        }

        /// <summary>
        /// Returns an empty string for text that starts with "{" once leading
        /// whitespace is trimmed; any other text is returned as it was given.
        /// </summary>
        private string BlankInventoryJson(string str)
        {
            if (str.Trim().StartsWith("{"))
                return string.Empty;
            return str;
        }

        /// <summary>
        /// Only text that starts with "{" is parsed. It is read as a JSON object, and
        /// each top-level key becomes a property whose value is the ToString of the parsed value.
        /// Any other text, or text that fails to parse, gives an empty list.
        /// </summary>
        private List<InventoryProperty> ParseInventoryProperties(string str)
        {
            List<InventoryProperty> properties = new List<InventoryProperty>();

            if (str.Trim().StartsWith("{"))
            {
                var jsonSerializer = new JavaScriptSerializer();
                try
                {
                    var json = jsonSerializer.DeserializeObject(str) as Dictionary<string, object>;
                    foreach (string key in json.Keys)
                    {
                        properties.Add(new InventoryProperty()
                        {
                            Name = key,
                            Value = json[key].ToString()
                        });
                    }
                }
                catch { }
            }
            return properties;
        }

        /// <summary>
        /// Narrows the notifications to those whose FullName equals the visitor's FullName. The category
        /// filter always holds exactly the visitor's own category ID and is not derived from the
        /// notifications.
        /// </summary>
        private Filter[] BuildVisitorFilters(SerializedRuleVisitor ruleVisitor, RuleNotificationViewModel[] notifications)
        {
            List<Filter> filters = new List<Filter>();
            var visitorNotifications = notifications.Where(notif => notif.FullName == ruleVisitor.FullName);
            filters.Add(new Filter()
            {
                Name = "package",
                Values = visitorNotifications.GroupBy(p => p.PackageName).Select(p => IDStorage.GetID("package", p.Key)).ToArray()
            });
            filters.Add(new Filter()
            {
                Name = "severity",
                Values = visitorNotifications.GroupBy(p => p.Severity).Select(p => IDStorage.GetID("severity", p.Key.ToString())).ToArray()
            });
            filters.Add(new Filter()
            {
                Name = "category",
                Values = new int[] { IDStorage.GetID("category", ruleVisitor.Category) }
            });
            filters.Add(new Filter()
            {
                Name = "visitor",
                Values = visitorNotifications.GroupBy(p => p.ElementName).Select(p => IDStorage.GetID("visitor", p.Key)).ToArray()
            });
            return filters.ToArray();
        }

        public List<NotifViewModel> Notifications
        {
            get
            {
                // Maps each rule notification to the shape the page script reads: its visitor,
                // source file and severity as ids, and the filters built per notification.
                return RuleNotifications.Select(notif => new NotifViewModel(BuildNotificationFilters(notif))
                {
                    Id = IDStorage.GetID("rulenotifications", notif.UniqueID),
                    Message = notif.Message,
                    ParentId = IDStorage.GetID("visitor", notif.FullName),
                    Sequence = IDStorage.GetID("severity", notif.Severity.ToString()),
                    LineNumber = notif.LineNumberInt,
                    StartLine = notif.SourceCodeLineNumberStart,
                    Category3 = notif.VisitorCategoryName,
                    PackageName5 = notif.PackageName,
                    Description = notif.HTMLSafeDescription,
                    Title = notif.VisitorDisplayName,
                    Label = notif.ElementName,
                    Element = IDStorage.GetID("sourcefile", notif.WSPRelativeSourceCodeLocation),
                    Properties = GetProperties(notif)
                }).ToList();
            }
        }

        /// <summary>
        /// Copies each property, passing its name through ReplacePropertyNames and making its value
        /// HTML-ready. A notification with null Properties gives an empty list rather than null.
        /// </summary>
        public List<NotificationProperty> GetProperties(RuleNotificationViewModel s)
        {
            var properties = new List<NotificationProperty>();
            if (s.Properties != null)
            {
                foreach (var prop in s.Properties)
                {
                    properties.Add(new NotificationProperty()
                    {
                        Name = ReplacePropertyNames(prop.Name),
                        Value = ReportHelper.MakeHTMLReady(prop.Value),
                        IsDeprecated = prop.IsDependencyProperty,
                        Type = prop.Type
                    });
                }
            }
            return properties;
        }

        /// <summary>
        /// Returns the name unchanged, so property names reach the page as they are.
        /// </summary>
        public String ReplacePropertyNames(String shortName)
        {
            return shortName;
        }

        /// <summary>
        /// Virtual identity mapping; a derived view model can override it to rename a property.
        /// </summary>
        public virtual String ReplacePropertyName(String name)
        {
            return name;
        }

        public string AllCompressed
        {
            get
            {
                // Each assignment runs a full getter, so building this object recomputes every
                // list once; the severity list is ordered by ascending count.
                var all = new AllData();
                all.Notifications2 = this.Notifications;
                all.Severities2 = this.BuildSeverityViewModels();
                all.Packages2 = this.Packages;
                all.Categories2 = this.Categories;
                all.Visitors2 = this.Visitors;
                all.SourceFiles2 = this.SourceFiles;
                all.TreeNodes = this.SSOMHierarchyAsJSON;
                // Serializes everything into one JSON document first, and then compresses that
                // whole string in a single step.
                var json = this.ToJSON(all);
                var compressed = SevenZipHelper.Compress(json);
                return compressed;
            }
        }

        /// <summary>
        /// A single notification yields one ID per filter kind. The category is not read from the
        /// notification; it is looked up through the rule visitor whose Key matches the
        /// notification's FullName.
        /// </summary>
        private Filter[] BuildNotificationFilters(RuleNotificationViewModel notification)
        {
            List<Filter> filters = new List<Filter>();
            filters.Add(new Filter()
            {
                Name = "package",
                Values = new int[] { IDStorage.GetID("package", notification.PackageName) }
            });
            filters.Add(new Filter()
            {
                Name = "severity",
                Values = new int[] { IDStorage.GetID("severity", notification.Severity.ToString()) }
            });
            filters.Add(new Filter()
            {
                Name = "category",
                Values = new int[] { IDStorage.GetID("category", FindRuleVisitor(notification.FullName).Category) }
            });
            filters.Add(new Filter()
            {
                Name = "visitor",
                Values = new int[] { IDStorage.GetID("visitor", notification.ElementName) }
            });
            return filters.ToArray();
        }

        private SerializedRuleVisitor FindRuleVisitor(string key)
        {
            // Returns the first visitor with the matching key, or null when no visitor matches.
            return analysisResult.RuleVisitors.Where(v => v.Key == key).FirstOrDefault();
        }

        private List<SevViewModel> BuildSeverityViewModels()
        {
            // One entry per severity name with its count, sorted by ascending count; for example,
            // Error×2, Warning×5, Info×9 gives Error, Warning, Info in that order.
            return RuleNotifications.GroupBy(notif => notif.Severity).OrderBy(g => g.Count()).Select(g => new SevViewModel() { Id = IDStorage.GetID("severity", g.Key.ToString()), Title = g.Key.ToString(), Description = g.Count().ToString() }).ToList();
        }

        public List<SourceFileViewModel> SourceFiles
        {
            get
            {
                // Produces one source file entry per distinct workspace-relative location, and
                // gathers every notification that points into that file.
                var groupings = this.RuleNotifications
                    .GroupBy(notification => notification.WSPRelativeSourceCodeLocation);

                List<SourceFileViewModel> result = new List<SourceFileViewModel>();

                foreach(var g in groupings)
                {
                    // Merges the line-to-text maps of all notifications in the file. When two
                    // notifications cover the same line, the text from the first one is kept.
                    var referencedLines = new Dictionary<int, string>();

                    foreach (var groupItem in g)
                    {
                        var context = this.BuildSourceLineMap(groupItem);
                        foreach(int itemLineNumber in context.Keys)
                        {
                            if (!referencedLines.ContainsKey(itemLineNumber))
                                referencedLines.Add(itemLineNumber, context[itemLineNumber]);
                        }
                    }

                    #region Get Source Context

                    int currentlineNumber = 0;

             
                    var lineNumbers = referencedLines.Keys.ToList();
                    // Lines must be in ascending order for the gap detection below to work.
                    lineNumbers.Sort();

                    #endregion

                    #region Create Source Lines Viewmodels

                    SourceFileViewModel sourceFile = new SourceFileViewModel();
                    result.Add(sourceFile);

                    // The file name and ID are taken from the first notification, whose location
                    // equals the group key. Size is the number of notifications in the file, not
                    // the number of lines.
                    sourceFile.id = IDStorage.GetID("sourcefile", g.First().WSPRelativeSourceCodeLocation);
                    sourceFile.FileName = g.First().WSPRelativeSourceCodeLocation;
                    sourceFile.Size = g.Count();

                    var extensionType = GetExtensionType(g.Key);

                    foreach (int lineNum in lineNumbers)
                    {
                        if (currentlineNumber + 1 != lineNum )
                        {
                            SourceFileLineViewModel dotline = new SourceFileLineViewModel();
                            sourceFile.Lines.Add(dotline);
                            dotline.Source = "...";
                            dotline.Number = 0;
                            dotline.Line = currentlineNumber + 1;
                            dotline.Index = 0;
                            dotline.Height = 0;
                            dotline.ScopeIds = new int[0];
                        }
                        currentlineNumber = lineNum;
                        var sourceFileLineViewModel = new SourceFileLineViewModel();
                        sourceFile.Lines.Add(sourceFileLineViewModel);
                        sourceFileLineViewModel.Source = referencedLines[lineNum];
                        // Number counts the notifications reported on this exact line; context
                        // lines that have no notification get 0.
                        sourceFileLineViewModel.Number = g.Count(obj => obj.LineNumberInt == lineNum);
                        sourceFileLineViewModel.Line = lineNum;

                        // Every line gets the same extension type, which is derived from the
                        // file's location.
                        sourceFileLineViewModel.Text = extensionType;
                        sourceFileLineViewModel.Index = GetIndentWidth(sourceFileLineViewModel.Source);

                        if (sourceFileLineViewModel.Number > 0)
                        {
                            // Height is set to the smallest column among this line's
                            // notifications; Min would fail on an empty set, so it is only called
                            // when Number is above zero.
                            sourceFileLineViewModel.Height = g.Where(obj => obj.LineNumberInt == lineNum).Min(obj => obj.ColumnNumber);
                        }

                        // Lists the column of every notification on this line, keeping duplicates;
                        // it is empty for context-only lines.
                        sourceFileLineViewModel.ScopeIds = g.Where(obj => obj.LineNumberInt == lineNum).Select(obj => obj.ColumnNumber).ToArray();

                    }

                    #endregion
                }
                return result;
            }
        }
    }
}
