/*
 * Builds the view-model data for the analysis report from the analysis result. Rule, metric,
 * inventory and dependency notifications are mapped into view models once and then cached, and
 * most other members read those cached arrays instead of the raw result. The rule notifications
 * feed the grouped listings and three chart images. Each image is returned as a string array
 * holding a base64 PNG data URI followed by its two size values. Dependency notifications feed the
 * dependency diagram and the JSON chart series. In the JSON series, cells missing from the
 * severity-by-package grid are added so that every series has the same package keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Reports.Engine.DiagramGenerator;

namespace OBNOZO.Reports.Engine
{
    public partial class AnalysisResultReportViewModel : ReportViewModel
    {
        public string[] DependencyImageSolutions
        {
            // Array layout is data URI, height, width; the chart properties below put width before
            // height, so callers must read each array by its own order.
            get
            {
                var result = new List<string>();
                // Every container element becomes a node, named by its label, even one with no
                // links, so a solution with no dependencies to others still appears as an isolated
                // box.
                var nodes = AllElements.Where(n => n.CanHaveChilds).Select(n => new DiagramNode(n.Label, n.Label)).ToList();
                // Only dependencies that cross from one package to another produce links.
                // Grouping by source and then target solution turns several notifications between
                // the same pair into a single connection.
                var links = DependencyNotifications.Where(d => d.IsCrossPackage)
                    .GroupByMany(d => d.SourceSolution, d => d.TargetSolution)
                    .SelectMany(m => m.SubGroups, (d, f) => new DiagramConnection(new DiagramNode(d.Key.ToString(), d.DisplayName), new DiagramNode(f.Key.ToString(), f.DisplayName))).ToList();
                // create diagram
                int height = 0;
                int width = 0;

                // The generator reports the size it laid out through the out parameters, so the
                // numbers returned here match the image rather than a preset size.
                byte[]  imageData = new DiagramGenerator.DiagramGenerator().CreateDiagram(nodes, links, analysisResult.LicenseIsFreeVersion, out height, out width);
                string base64 = System.Convert.ToBase64String(imageData);

                result.Add("data:image/png;base64," + base64);
                result.Add(height.ToString());
                result.Add(width.ToString());

                return result.ToArray();
            }
        }

        public IEnumerable<VisitorGroupResultViewModel> RuleVisitorGroups
        {
            get
            {
                // The index passed to each group is its position among the groups. Groups come in
                // order of first appearance in RuleNotifications, which is already sorted by check
                // id.
                return RuleNotifications.GroupBy(n => n.VisitorName).Select((g, i) => new VisitorGroupResultViewModel(g, i)).ToList();
            }
        }

        public string[] ChartImageViolationsPerSolution
        {
            get
            {
                var result = new List<string>();
                // Any exception is swallowed. The result entries are only added after rendering
                // succeeds, so a failure yields an empty array and the view has to check the
                // length before indexing.
                try
                {
                    int width = 980;
                    int height = 250;
                    TemplateBundle chartDataSolution = new TemplateBundle();
                    chartDataSolution.Name = "Violations pro Solution";
                    // Produces one outer group per package with one subgroup per element.
                    // Each subgroup's Count becomes a doughnut segment, so an element with 4
                    // notifications gets a segment of weight 4 inside its package's ring.
                    var solutionRelatedResults = RuleNotifications.GroupByMany(n => n.PackageName, n => n.ElementName).ToList();
                    foreach (var item1 in solutionRelatedResults)
                    {
                        var ds1 = new ContentGroup();
                        ds1.Title = item1.DisplayName;
                        chartDataSolution.Items.Add(ds1);
                        foreach (var item2 in item1.SubGroups)
                        {
                            var ds2 = new ContentItem();
                            ds2.Text = item2.DisplayName;
                            ds2.Position = item2.Count;
                            ds1.Entries.Add(ds2);
                        }
                    }
                    byte[] imageData = ChartRenderer.RenderDoughnutChart("Violations pro Solution", chartDataSolution, width, height, true);
                    string base64 = System.Convert.ToBase64String(imageData);
                    result.Add("data:image/png;base64," + base64);
                    result.Add(width.ToString());
                    result.Add(height.ToString());
                }
                catch (Exception)
                {
                }
                return result.ToArray();
            }
        }

        public string[] ChartTopCriticalSolutions
        {
            get
            {
                var result = new List<string>();
                try
                {
                    int width = 480;
                    int height = 250;
                    TemplateBundle chartDataSolution = new TemplateBundle();
                    chartDataSolution.Name = "Kritische Solutions";
                    // Only critical notifications are kept, one slice per package, with the most
                    // critical errors first. A package without any critical notification gets no slice at
                    // all.
                    var data = RuleNotifications.Where(d => d.Severity == Severity.Critical).GroupByMany(n => n.PackageName).OrderByDescending(g => g.CriticalErrors).ToList();
                    var ds1 = new ContentGroup();
                    ds1.Title = "Kritische Solutions";
                    chartDataSolution.Items.Add(ds1);
                    foreach (var item1 in data.ToList())
                    {
                        var ds2 = new ContentItem();
                        ds2.Text = item1.DisplayName;
                        ds2.Position = item1.CriticalErrors;
                        ds1.Entries.Add(ds2);
                    }
                    byte[] imageData = ChartRenderer.RenderPieChart("Kritische Solutions", chartDataSolution, width, height, false);
                    string base64 = System.Convert.ToBase64String(imageData);
                    result.Add("data:image/png;base64," + base64);
                    result.Add(width.ToString());
                    result.Add(height.ToString());
                }
                catch (Exception)
                {
                }
                return result.ToArray();
            }
        }
        public string[] ChartTopViolatedRules
        {
            get
            {
                var result = new List<string>();
                try
                {
                    int width = 480;
                    int height = 250;
                    TemplateBundle chartDataSolution = new TemplateBundle();
                    chartDataSolution.Name = "Top 5 regelwidrige Elemente";
                    // Ordering is by critical errors first, so Count only breaks ties within the
                    // same number of critical errors. Only the first five survive.
                    var data = RuleNotifications.GroupByMany(n => n.ElementName).OrderByDescending(g => g.CriticalErrors).ThenByDescending(g => g.Count).Take(5).ToList();
                    var ds1 = new ContentGroup();
                    ds1.Title = "Top 5 regelwidrige Elemente";
                    chartDataSolution.Items.Add(ds1);
                    foreach (var item1 in data.ToList())
                    {
                        var ds2 = new ContentItem();
                        ds2.Text = item1.DisplayName;
                        ds2.Position = item1.Count;
                        ds1.Entries.Add(ds2);
                    }
                    byte[] imageData = ChartRenderer.RenderPieChart("Top 5 regelwidrige Elemente", chartDataSolution, width, height, false);
                    string base64 = System.Convert.ToBase64String(imageData);
                    result.Add("data:image/png;base64," + base64);
                    result.Add(width.ToString());
                    result.Add(height.ToString());
                }
                catch (Exception)
                {
                }
                return result.ToArray();
            }
        }
        /// <summary>
        /// Returns one entry for every Severity value, by its name, in enum order, including those
        /// with a count of zero; the aliases of a value add no entry. Notifications are matched by comparing their severity's name with the enum
        /// name, so if three items are CRITICAL, that key gets 3 and every other key gets 0.
        /// </summary>
        private IEnumerable<KeyValuePair<string, int>> CountBySeverity(IGrouping<string, SerializedRuleNotification> g)
        {
            var result = new Dictionary<string, int>();
            var severities = Enum.GetValues(typeof(Severity)).Cast<Severity>().Distinct().Select(s => s.ToString()).ToArray();
            for (int i = 0; i < severities.Length; i++)
            {
                var currentSeverity = severities[i];
                var count = g.Where(n => n.Severity.ToString() == currentSeverity).ToList().Count();
                result.Add(currentSeverity, count);
            }
            return result;
        }

        public RuleNotificationViewModel[] RuleNotifications
        {
            get
            {
                // Computed on first access and reused afterwards. Later changes to analysisResult
                // are not picked up, and the charts and groupings above all share this one ordered
                // array.
                if (ruleNotificationCache == null)
                {
                    ruleNotificationCache = analysisResult.RuleNotifications.Select(CreateRuleNotification).OrderBy(GetRuleCheckId).ToArray();
                }
                return ruleNotificationCache;
            }
        }

        private SerializedRuleVisitor FindRuleVisitor(SerializedRuleNotification notification)
        {
            // Returns the first visitor whose RuleId equals the notification's VisitorId, or null
            // when none does.
            return analysisResult.RuleVisitors.Where(v => v.RuleId == notification.VisitorId).FirstOrDefault<SerializedRuleVisitor>();
        }

        public MetricNotificationViewModel[] MetricNotifications
        {
            get
            {
                if (metricNotificationCache == null)
                {
                    // Same lazy pattern as the rule cache: built once, sorted by check id, and
                    // reused on every later read.
                    metricNotificationCache = analysisResult.MetricNotifications.Select(CreateMetricNotification).OrderBy(GetMetricCheckId).ToArray<MetricNotificationViewModel>();
                }
                return metricNotificationCache;
            }
        }

        public InventoryNotificationViewModel[] InventoryNotifications
        {
            get
            {
                if (inventoryNotificationCache == null)
                {
                    inventoryNotificationCache = analysisResult.InventoryNotifications.Select(CreateInventoryNotification).OrderBy(GetInventoryCheckId).ToArray<InventoryNotificationViewModel>();
                }
                return inventoryNotificationCache;
            }
        }
        public DependencyNotificationViewModel[] DependencyNotifications
        {
            get
            {
                if (dependencyNotificationCache == null)
                {
                    // The diagram and both dependency JSON builders read this array, so they all
                    // see the same mapped and ordered set.
                    dependencyNotificationCache = analysisResult.DependencyNotifications.Select(CreateDependencyNotification).OrderBy(GetDependencyCheckId).ToArray<DependencyNotificationViewModel>();
                }

                return dependencyNotificationCache;
            }
        }

        /// <summary>
        /// Removes every non-digit character and then parses what is left. For example,
        /// "CHK-1034.2" becomes "10342" and then 10342. A string with no digits, or one whose
        /// digits overflow an int, returns 0. A null argument throws from Regex.Replace.
        /// </summary>
        private int ParseDigits(string checkId)
        {
            int result = 0;
            string digits = Regex.Replace(checkId, "[^0-9]", string.Empty);
            if (int.TryParse(digits, out result))
            {
                return result;
            }
            return 0;
        }

        public IEnumerable<GroupResult> SolutionResults
        {
            // Two-level grouping, by package and then by content element, so the report can list
            // each solution with its violating elements underneath.
            get { return RuleNotifications.GroupByMany(n => n.PackageName, n => n.ElementName).ToList(); }
        }


        public string ChartDataAsJSON
        {
            get
            {
                // Groups by severity, then element type, then package, and then flattens the top
                // two levels. Each output row is one package within one severity and type
                // combination, so the same package name can appear in several rows with separate
                // counts.
                var chartData = analysisResult.SolutionStatistics.SelectMany(GetStatisticEntries, CreateStatisticsData)
                                                     .OrderBy(GetStatisticsCheckId)
                                                     .GroupByMany(p => p.Severity, p => p.ElementType, p => p.PackageName)
                                                     .ToList()
                                                     .SelectMany(g => g.SubGroups)
                                                     .SelectMany(s => s.SubGroups)
                                                     .Select(p => { var row = new SummaryChartData(); row.SetPackageName(p.DisplayName); row.SetCount(p.Count); return row; }).ToList();

                return ToJSON(chartData);
            }
        }

        private bool HasVisitorNamed(string visitorName)
        {
            // The argument is compared with RuleId, not with any visitor name field. The helpers
            // below use the same match and differ only in which field they return, giving null
            // when nothing matches.
            return analysisResult.RuleVisitors.Where(v => v.RuleId == visitorName)
                                .Any();
        }
        private string GetVisitorTargetType(string visitorName)
        {
            return analysisResult.RuleVisitors.Where(v => v.RuleId == visitorName)
                        .Select(v => v.VisitorTargetType)
                        .FirstOrDefault<string>();
        }

        private string GetFirstSeverityName(string visitorName)
        {
            // A visitor with no notifications yields an empty name rather than null.
            return RuleNotifications.Where(n => n.VisitorName == visitorName)
                                     .Select(v => v.Severity.ToString())
                                     .FirstOrDefault() ?? string.Empty;
        }

        private string GetVisitorCategory(string visitorName)
        {
            return analysisResult.RuleVisitors.Where(v => v.RuleId == visitorName)
                                .Select(v => v.Category)
                                .FirstOrDefault<string>();
        }

        private string GetVisitorCheckId(string visitorName)
        {
            return analysisResult.RuleVisitors.Where(v => v.RuleId == visitorName)
                                .Select(v => v.CheckId)
                                .FirstOrDefault<string>();
        }

        public string ChartDependenciesToExternalAsJSON
        {
            get
            {
                // The two flags are opposites and pick the external half of the shared builder;
                // the SharePoint variant below passes them the other way round.
                return BuildDependencyStatisticsJson(true, false);
            }
        }

        public string TopChartDependenciesToExternalAsJSON
        {
            get
            {
                return BuildDependencyChartJson(true, false);
            }
        }

        public string ChartDependenciesToSharePointAsJSON
        {
            get
            {
                return BuildDependencyStatisticsJson(false, true);
            }
        }
        public string TopChartDependenciesToSharePointAsJSON
        {
            get
            {
                return BuildDependencyChartJson(false, true);
            }
        }

        private string BuildDependencyChartJson(bool external, bool sharepoint)
        {
            // Classifies each dependency by its external and SharePoint flags. External targets
            // whose names start with one fixed prefix, and SharePoint targets whose names start
            // with "Microsoft", are left out.
            var chartData = DependencyNotifications.Where(d =>
                                                  {
                                                      var isExternal = d.IsExternal;
                                                      var isSP = d.IsSharePoint;
                                                      var nameTarget = d.TargetElementDisplayName ?? string.Empty;
                                                      // Both flags can be true at once, and then a
                                                      // dependency passes if either branch accepts it.
                                                      return
                                                          (external && isExternal && !nameTarget.StartsWith(@"IXNEZO.NORRADOR", StringComparison.OrdinalIgnoreCase)) ||
                                                          (sharepoint && isSP && !nameTarget.StartsWith(@"Microsoft", StringComparison.OrdinalIgnoreCase));
                                                  })
                                                  .GroupByMany(d => d.SourceElementDisplayName, d => d.TargetElementDisplayName)
                                                  .OrderByDescending(s => s.SubGroups.Count())
                                                  .Take(10)
                                                  .ToList()
                                                  .SelectMany(grD => grD.SubGroups)
                                                  .Select(item => new StatisticsDataViewModel() { PackageName = item.DisplayName, Count = item.Count }).ToList();

            // Padding runs after the top-10 cut, so it can only fill gaps among the packages that
            // survived it.
            var statistics = AppendMissingStatistics(chartData);

            return ToJSON(statistics);
        }

        /// <summary>
        /// Adds a filler row for every severity and package pair that has no row in the input. For
        /// example, with severities {A} and packages {P1, P2} but only (A, P1) present, one filler
        /// is added for (A, P2).
        /// </summary>
        private List<StatisticsDataViewModel> AppendMissingStatistics(List<StatisticsDataViewModel> input)
        {
            var resultingStatistics = new List<StatisticsDataViewModel>();

            var usageTypes = input.GroupBy(i => i.Severity).Select(p => p.Key).ToList();
            var dependencyPackages = input.GroupBy(i => i.PackageName).Select(p => p.Key).ToList();

            var missingStatistics = new List<StatisticsDataViewModel>();

            foreach (var severity in usageTypes)
            {
                foreach (var packageName in dependencyPackages)
                {
                    if (!input.Where(s => s.Severity == severity && s.PackageName == packageName).Any())
                    {
                        // The filler carries the grouping key in VisitorName and
                        // VisitorCategoryName. Its Severity comes from IDStorage.GetID instead of
                        // from that key, and it sets no Count.
                        missingStatistics.Add(new StatisticsDataViewModel()
                        {
                            VisitorName = severity.ToString(),
                            VisitorCategoryName = severity.ToString(),
                            PackageName = packageName,
                            Severity = IDStorage.GetID("sev_", "e72968fbfa8640a20e138d7ec3a5b1d0"),
                            ElementType = string.Empty
                        });
                    }
                }
            }

            // Original rows come first and fillers after, so the order of the real data is kept.
            resultingStatistics.AddRange(input);
            resultingStatistics.AddRange(missingStatistics);
            return resultingStatistics;
        }
    }
}
