/*
 * Wraps one application's comparison summary and turns its list of compared analyses into JSON
 * strings that report pages read. The outputs are every analysis as a whole, per-severity status
 * and trend points, flattened grids of new and fixed critical issues, a rule-change matrix, a
 * metric matrix, and a timeline that nests rule, inventory and dependency changes per analysis.
 * Nothing is cached: each JSON property walks the stored result again on every read and builds
 * fresh nested data objects, so reading a property twice repeats all the work. The constructors
 * store the result and then call IDStorage for the keys "0" to "4" before any property runs. After
 * that, analyses are keyed by IdTag plus their "u"-formatted date, while rules, categories and
 * metrics use their own fixed tags. The nested classes are plain containers whose public members
 * become the JSON field names, so renaming one changes what the pages receive.
 */
namespace OBNOZO.Reports.Engine
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Web.Script.Serialization;

    using OBNOZO.Engine.PortableSerializer;
    using OBNOZO.Engine.PortableSerializer.Comparison;
    using OBNOZO.Reports.Engine.ViewModel;
    using OBNOZO.Sdk.Reports;

    /// <summary>
    /// The comparison application result view model.
    /// </summary>
    public class ComparisonApplicationResultViewModel : ReportViewModel
    {
        #region Fields

        /// <summary>
        /// The api.
        /// </summary>
        private OBNOZOComparisonApplicationSummaryResult api;

        #endregion
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ComparisonApplicationResultViewModel" /> class.
        /// </summary>
        /// <param name="obnoZoComparisonResult">
        /// The s pcaf comparison result.
        /// </param>
        /// <param name="report">
        /// The report.
        /// </param>
        /// <param name="reportToGenerate">
        /// The report to generate.
        /// </param>
        public ComparisonApplicationResultViewModel(
            OBNOZOComparisonApplicationSummaryResult obnoZoComparisonResult, 
            IReport report, 
            IReportToGenerate reportToGenerate)
            : base(report, reportToGenerate)
        {
            // Null is not rejected here; it surfaces as a NullReferenceException on the first
            // property that reads the stored result.
            this.api = obnoZoComparisonResult;
            // Runs after the base constructor, so the five fixed IDStorage calls happen before any
            // id-producing property of this instance can be read.
            this.GenerateIdStorege();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComparisonApplicationResultViewModel" /> class.
        /// </summary>
        /// <param name="obnoZoComparisonResult">
        /// The s pcaf comparison result.
        /// </param>
        /// <param name="reportSection">
        /// The report section.
        /// </param>
        /// <param name="reportToGenerate">
        /// The report to generate.
        /// </param>
        public ComparisonApplicationResultViewModel(
            OBNOZOComparisonApplicationSummaryResult obnoZoComparisonResult, 
            IReportSection reportSection, 
            IReportToGenerate reportToGenerate)
            : base(reportSection, reportToGenerate)
        {
            // Same order as the report-based constructor: the result is stored first, then the
            // fixed keys are requested, so both ways of building the view model issue the same
            // leading GetID calls.
            this.api = obnoZoComparisonResult;
            this.GenerateIdStorege();
        }

        #endregion

        /// <summary>
        /// Generates the id storege.
        /// </summary>
        private void GenerateIdStorege()
        {
            // The returned ids are discarded, so the effect of these calls lies entirely inside
            // IDStorage; the five keys are requested in this fixed order on every construction,
            // ahead of any analysis, rule, category or metric key.
            IDStorage.GetID("", "0");
            IDStorage.GetID("", "1");
            IDStorage.GetID("", "2");
            IDStorage.GetID("", "3");
            IDStorage.GetID("", "4");
        }

        #region Public Properties

        /// <summary>
        /// Gets a value indicating whether HasActivationIssue.
        /// </summary>
        public bool HasActivationIssue
        {
            // Fixed at false for this view model, whatever the comparison result contains.
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the HasActivationIssueString.
        /// </summary>
        public string HasActivationIssueString
        {
            // Lower-casing bool.ToString() yields "false", the JavaScript literal spelling,
            // whereas ToString() alone gives "False".
            get
            {
                return this.HasActivationIssue.ToString().ToLower();
            }
        }

        /// <summary>
        /// Gets ChallengeCode.
        /// </summary>
        public string ChallengeCode
        {
            // Always empty here; no part of the comparison result feeds it.
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the ActivationString.
        /// </summary>
        public string ActivationString
        {
            // Always empty, like ChallengeCode.
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the generated with.
        /// </summary>
        public override string GeneratedWith
        {
            // Taken from the comparison result, so it reports the version recorded in the summary
            // rather than anything about the running process.
            get
            {
                return this.api.OBNOZOVersion;
            }
        }

        /// <summary>
        /// Gets the generated at.
        /// </summary>
        public override string GeneratedAt
        {
            get
            {
                // The "u" pattern (yyyy-MM-dd HH:mm:ssZ) is culture-invariant, so the German
                // culture passed here does not change digits or separators; the trailing Z is
                // appended without converting DateCreated to UTC.
                return this.api.DateCreated.ToString("u", CultureInfo.CreateSpecificCulture("de-DE"));
            }
        }

        /// <summary>
        /// Gets or sets SectionIndex.
        /// </summary>
        public override int SectionIndex
        {
            get
            {
                // Reads always return 10, regardless of what the base class or callers assign.
                return 10;
            }

            // Assignments are ignored, so setting SectionIndex has no effect on later reads.
            set
            {
            }
        }

        /// <summary>
        /// Gets the section header info.
        /// </summary>
        public override string SectionHeaderInfo
        {
            get
            {
                // Always empty for this view model.
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the number of critical errors.
        /// </summary>
        public int NumberOfCriticalErrors
        {
            get
            {
                // Reads the last element of ComparedAnalysisResults; Last() throws
                // InvalidOperationException when the list is empty, and a null list throws as
                // well.
                return this.api.ComparedAnalysisResults.Last().NumberOfCriticalErrors;
            }
        }

        /// <summary>
        /// Gets ExceptionsCount.
        /// </summary>
        public override int ExceptionsCount
        {
            get
            {
                // Reads the same last element as NumberOfCriticalErrors, so both figures describe
                // one analysis; an empty list throws here too.
                return this.api.ComparedAnalysisResults.Last().NumberOfExceptions;
            }
        }

        /// <summary>
        /// Gets ColorMain.
        /// </summary>
        public override string ColorMain
        {
            get
            {
                // Empty string for the comparison report.
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the title.
        /// </summary>
        public override string Title
        {
            get
            {
                // Appends to the base title: a base title "Report" and application "Shop" give
                // "Report Comparison - Shop".
                return base.Title + " Comparison - " + this.api.ApplicationName + "";
            }
        }

        /// <summary>
        /// Gets GetAllResults.
        /// </summary>
        public string GetAllResults
        {
            get
            {
                // The projection is lazy: each ComparedAnalysisResultViewModel is created while
                // Serialize walks the sequence, and a new set is built on every read of this
                // property.
                IEnumerable<ComparedAnalysisResultViewModel> model =
                    this.api.ComparedAnalysisResults.Select(x => new ComparedAnalysisResultViewModel(x));

                // Setting MaxJsonLength to Int32.MaxValue lifts the serializer's default length
                // cap, which otherwise makes Serialize throw on large outputs; every JSON property
                // below repeats this setting.
                var js2 = new JavaScriptSerializer { MaxJsonLength = Int32.MaxValue };
                // Produces a JSON array with one object per compared analysis, in the order of
                // ComparedAnalysisResults; an empty list gives "[]".
                return js2.Serialize(model);
            }
        }

        /// <summary>
        /// Gets GetCodeQualityStatusData.
        /// </summary>
        public string GetCodeQualityStatusData
        {
            get
            {
                // Each analysis is first wrapped in ComparedAnalysisResultViewModel to get its
                // severity counts, then copied into a QualityStatusData, so only those six numbers
                // reach the JSON.
                IEnumerable<QualityStatusData> model =
                    this.api.ComparedAnalysisResults.Select(x => new ComparedAnalysisResultViewModel(x)).Select(
                        x =>
                        {
                            var data = new QualityStatusData();
                            data.SetNumCrit(x.NumCrit);
                            data.SetNumHigh(x.NumHigh);
                            // The fixed figure is the negation of NumIssFixed, as the trend series
                            // computes it in GetQualityTrendsData.
                            data.SetNumIssFixed(-x.NumIssFixed);
                            data.SetNumIssNew(x.NumIssNew);
                            data.SetNumLow(x.NumLow);
                            data.SetNumNormal(x.NumNormal);
                            return data;
                        });

                // Output is one object per analysis with NumCrit, NumHigh, NumIssFixed, NumIssNew,
                // NumLow and NumNormal, in list order.
                var js2 = new JavaScriptSerializer { MaxJsonLength = Int32.MaxValue };
                return js2.Serialize(model);
            }
        }

        /// <summary>
        /// Gets GetCodeQualityTrendsData.
        /// </summary>
        public string GetCodeQualityTrendsData
        {
            get
            {
                // Passes the private GetQualityTrendsData method as the selector, so each trend
                // point also triggers an IDStorage call and takes its change count from
                // GetCountOfChanges.
                IEnumerable<QualityTrendsData> model =
                    this.api.ComparedAnalysisResults.Select<OBNOZOComparisonComparedAnalysisResult, QualityTrendsData>(
                        this.GetQualityTrendsData);

                // Serialized with the same raised length cap as the other JSON properties; the
                // result is one trend object per analysis.
                var js2 = new JavaScriptSerializer { MaxJsonLength = Int32.MaxValue };
                return js2.Serialize(model);
            }
        }

        /// <summary>
        /// Gets GetNewIssuesGridData.
        /// </summary>
        public string GetNewIssuesGridData
        {
            get
            {
                // SelectMany flattens the new critical issues of every analysis into one list; each
                // row carries the AnalysisDate and Index given by its issue, and analyses with no
                // new critical issues contribute nothing.
                IEnumerable<NewIssuesGridData> model = this.api.ComparedAnalysisResults.Select(
                    (x, i) => new ComparedAnalysisResultViewModel(x)).SelectMany(z => z.IssNew.Where(n => n.Severity == OBNOZO.Sdk.Severity.CriticalError.ToString())).Select(
                        x =>
                        {
                            // Copying into NewIssuesGridData limits the JSON to the six fields set
                            // below.
                            var data = new NewIssuesGridData();
                            data.SetAnalysisDate(x.AnalysisDate);
                            data.SetIndex(x.Index);
                            // The message is copied as given; unlike rule titles, it does not pass
                            // through the type-name replacements of GetSummaryDate.
                            data.SetMessage(x.Message);
                            data.SetSeverity(x.Severity);
                            data.SetVisitorDisplayName(x.VisitorDisplayName);
                            data.SetVisitorName(x.VisitorName);
                            return data;
                        });

                // Two analyses with 2 and 3 new critical issues give a single array of 5 rows,
                // ordered by analysis and then by issue.
                var js2 = new JavaScriptSerializer { MaxJsonLength = Int32.MaxValue };
                return js2.Serialize(model);
            }
        }

        /// <summary>
        /// Gets GetFixedIssuesGridData.
        /// </summary>
        public string GetFixedIssuesGridData
        {
            get
            {
                // Same flattening as the new-issues grid, but over the fixed critical issues, so the array
                // holds the fixed critical issues of all analyses in list order.
                IEnumerable<FixedIssuesGridData> model = this.api.ComparedAnalysisResults.Select(
                    (x, i) => new ComparedAnalysisResultViewModel(x)).SelectMany(z => z.IssFixed.Where(n => n.Severity == OBNOZO.Sdk.Severity.CriticalError.ToString())).Select(
                        x =>
                        {
                            // FixedIssuesGridData has the same six fields as NewIssuesGridData, so
                            // the two grids receive rows of the same shape.
                            var data = new FixedIssuesGridData();
                            data.SetAnalysisDate(x.AnalysisDate);
                            data.SetIndex(x.Index);
                            data.SetMessage(x.Message);
                            data.SetSeverity(x.Severity);
                            data.SetVisitorDisplayName(x.VisitorDisplayName);
                            data.SetVisitorName(x.VisitorName);
                            return data;
                        });

                // An array with no rows serializes as "[]" when no analysis has fixed critical
                // issues.
                var js2 = new JavaScriptSerializer { MaxJsonLength = Int32.MaxValue };
                return js2.Serialize(model);
            }
        }

        /// <summary>
        /// The get count of changes.
        /// </summary>
        /// <param name="a">
        /// The a.
        /// </param>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        private int GetCountOfChanges(OBNOZOComparisonComparedAnalysisResult a)
        {
            // The count starts at 0, and new and removed inventory and rule entries are added;
            // dependency changes are not counted. For example, 2 new and 1 removed inventory
            // entry plus 3 new rules give 2 + 1 + 3 = 6, and an analysis with no changes gives 0.
            int count = 0;

            // inventory
            if (a.InventoryChanges != null)
            {
                // Each list is null-checked separately, so a missing New or Removed list adds
                // nothing rather than throwing.
                if (a.InventoryChanges.New != null)
                {
                    count += a.InventoryChanges.New.Count();
                }

                if (a.InventoryChanges.Removed != null)
                {
                    count += a.InventoryChanges.Removed.Count();
                }
            }

            // rules
            if (a.RuleChanges != null)
            {
                // Rule changes are counted the same way as inventory: one per new and one per
                // removed entry.
                if (a.RuleChanges.New != null)
                {
                    count += a.RuleChanges.New.Count();
                }

                if (a.RuleChanges.Removed != null)
                {
                    count += a.RuleChanges.Removed.Count();
                }
            }

            // Only GetQualityTrendsData calls this, and it uses the result as the Changes value of
            // each trend point.
            return count;
        }

        /// <summary>
        /// Gets the inventory data.
        /// </summary>
        /// <param name="analysis">
        /// The analysis.
        /// </param>
        /// <returns>
        /// The <see cref="InventoryData"/>.
        /// </returns>
        public InventoryData GetInventoryData(OBNOZOComparisonComparedAnalysisResult analysis)
        {
            // Returns empty New and Removed lists, never null, when the analysis has no inventory
            // changes, because the InventoryData constructor creates both lists.
            var rvt = new InventoryData();

            if (analysis.InventoryChanges != null)
            {
                if (analysis.InventoryChanges.New != null)
                {
                    // Each new inventory violation becomes an InventoryChange tagged with the same
                    // analysis id that Timeline gives the analysis itself.
                    foreach (OBNOZOInventoryViolationResult re in analysis.InventoryChanges.New)
                    {
                        var data = new InventoryChange();
                        // The id is requested again for every row with the same IdTag and date key
                        // as in Timeline and RuleData, so these inputs must stay in step with
                        // those calls.
                        data.AnalysisId = IDStorage.GetID(this.IdTag, analysis.AnalysisDate.ToString("u"));
                        data.Title3 = re.DisplayName;
                        data.VisitorName2 = re.VisitorName;
                        data.Package = re.Package;
                        data.Message2 = re.Message;
                        // Count is fixed at 0 for every inventory row.
                        data.Count = 0;

                        rvt.New.Add(data);
                    }

                    foreach (OBNOZOInventoryViolationResult re in analysis.InventoryChanges.Changed)
                    {
                        var data = new InventoryChange();
                        data.AnalysisId = IDStorage.GetID(this.IdTag, analysis.AnalysisDate.ToString("u"));
                        data.Title3 = re.DisplayName;
                        data.VisitorName2 = re.VisitorName;
                        data.Package = re.Package;
                        data.Message2 = re.Message;
                        data.Count = 0;

                        rvt.New.Add(data);
                    }
                }

                // Removed entries are built the same way but go to the Removed list; this block
                // sits outside the New check, so it runs even when New is null.
                if (analysis.InventoryChanges.Removed != null)
                {
                    foreach (OBNOZOInventoryViolationResult re in analysis.InventoryChanges.Removed)
                    {
                        var data = new InventoryChange();
                        data.AnalysisId = IDStorage.GetID(this.IdTag, analysis.AnalysisDate.ToString("u"));
                        data.Title3 = re.DisplayName;
                        data.VisitorName2 = re.VisitorName;
                        data.Package = re.Package;
                        data.Message2 = re.Message;
                        data.Count = 0;

                        rvt.Removed.Add(data);
                    }
                }
            }

            return rvt;
        }

        /// <summary>
        /// Gets the rule data.
        /// </summary>
        /// <param name="analysis">
        /// The analysis.
        /// </param>
        /// <returns>
        /// The <see cref="RuleMatrixEntry"/>.
        /// </returns>
        public RuleMatrixEntry GetRuleData(OBNOZOComparisonComparedAnalysisResult analysis)
        {
            // Builds the rule-change entry for one analysis; Timeline calls it once per analysis,
            // while RuleData repeats the same steps inline.
            var index = new RuleMatrixEntry();
            index.AnalysisId = IDStorage.GetID(this.IdTag, analysis.AnalysisDate.ToString("u"));
            // Title9 holds the "u"-formatted analysis date, produced by the DateTime overload of
            // GetSummaryDate.
            index.Title9 = this.GetSummaryDate(analysis.AnalysisDate);

            if (analysis.RuleChanges != null)
            {
                if (analysis.RuleChanges.Removed != null)
                {
                    // Removed rule violations go to Removed2 and new ones to New2; each list is
                    // processed only when it is non-null, so a missing list leaves the matching
                    // output list empty.
                    foreach (OBNOZORuleViolationResult re in analysis.RuleChanges.Removed)
                    {
                        var data = new RuleChange();
                        // Categories and visitors are keyed under the fixed tags "category" and
                        // "visitor", not per application, so the same category or visitor name
                        // sends IDStorage the same pair in every analysis.
                        data.CategoryId = IDStorage.GetID("category", re.VisitorCategory);
                        data.Category = re.VisitorCategory;
                        data.VisitorId = IDStorage.GetID("visitor", re.VisitorFullName);
                        data.Severity4 = re.VisitorSeverity;
                        // Title8 is the violation message with result type names replaced by
                        // "Rule" through the string overload of GetSummaryDate; for example,
                        // "OBNOZORuleViolationResult failed" becomes "Rule failed". A null
                        // message throws.
                        data.Title8 = this.GetSummaryDate(re.Message);

                        index.Removed2.Add(data);
                    }
                }

                if (analysis.RuleChanges.New != null)
                {
                    foreach (OBNOZORuleViolationResult re in analysis.RuleChanges.New)
                    {
                        var data = new RuleChange();
                        data.CategoryId = IDStorage.GetID("category", re.VisitorCategory);
                        data.Category = re.VisitorCategory;
                        data.VisitorId = IDStorage.GetID("visitor", re.VisitorFullName);
                        data.Severity4 = re.VisitorSeverity;
                        data.Title8 = this.GetSummaryDate(re.Message);

                        index.New2.Add(data);
                    }
                }
            }

            return index;
        }

        /// <summary>
        /// The get summary date.
        /// </summary>
        /// <param name="a">
        /// The a.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string GetSummaryDate(string a)
        {
            // Three ordinal, case-sensitive replacements run one after another, and each replaces
            // every occurrence of its type name; a null argument throws NullReferenceException on
            // the first Replace.
            a = a.Replace("OBNOZORuleViolationResult", "Rule");
            a = a.Replace("OBNOZOVisitorResult", "Rule");
            a = a.Replace("OBNOZOResultInformation", "Rule");

            // A string containing none of the three names comes back unchanged.
            return a;
        }

        /// <summary>
        /// Gets RuleData.
        /// </summary>
        public string RuleData
        {
            get
            {
                // Builds the whole rule matrix in one pass: one RuleMatrixEntry per analysis, in
                // list order, each holding that analysis's removed and new rule changes.
                var ru = new RuleMatrixData();

                // A null ComparedAnalysisResults yields a matrix whose Entries list is empty.
                if (this.api.ComparedAnalysisResults != null)
                {
                    foreach (OBNOZOComparisonComparedAnalysisResult a in this.api.ComparedAnalysisResults)
                    {
                        var index = new RuleMatrixEntry();
                        index.AnalysisId = IDStorage.GetID(this.IdTag, a.AnalysisDate.ToString("u"));
                        index.Title9 = this.GetSummaryDate(a.AnalysisDate);
                        // The entry is added before its lists are filled; because the list holds a
                        // reference, the rule changes appended below still appear in the
                        // serialized output.
                        ru.Entries.Add(index);

                        if (a.RuleChanges != null)
                        {
                            if (a.RuleChanges.Removed != null)
                            {
                                foreach (OBNOZORuleViolationResult re in a.RuleChanges.Removed)
                                {
                                    var data = new RuleChange();
                                    // Uses the same keying as GetRuleData: the fixed "category"
                                    // tag with the category name, and the fixed "visitor" tag with
                                    // the visitor's full name.
                                    data.CategoryId = IDStorage.GetID("category", re.VisitorCategory);
                                    data.VisitorId = IDStorage.GetID("visitor", re.VisitorFullName);
                                    data.Severity4 = re.VisitorSeverity;
                                    data.Title8 = this.GetSummaryDate(re.Message);

                                    index.Removed2.Add(data);
                                }
                            }

                            if (a.RuleChanges.New != null)
                            {
                                foreach (OBNOZORuleViolationResult re in a.RuleChanges.New)
                                {
                                    var data = new RuleChange();
                                    data.CategoryId = IDStorage.GetID("category", re.VisitorCategory);
                                    data.VisitorId = IDStorage.GetID("visitor", re.VisitorFullName);
                                    data.Severity4 = re.VisitorSeverity;
                                    data.Title8 = this.GetSummaryDate(re.Message);

                                    index.New2.Add(data);
                                }
                            }
                        }
                    }
                }

                // Serialized through the base class's ToJSON helper rather than a local
                // JavaScriptSerializer.
                return this.ToJSON(ru);
            }
        }

        /// <summary>
        /// Gets IdTag.
        /// </summary>
        private string IdTag
        {
            get
            {
                // Prefixes the application name with "comp", so "Shop" gives "compShop"; a null
                // name gives just "comp", because string concatenation treats null as empty. Every
                // analysis id in this class is requested under this tag.
                return "comp" + this.api.ApplicationName;
            }
        }

        /// <summary>
        /// The get summary date.
        /// </summary>
        /// <param name="a">
        /// The a.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string GetSummaryDate(DateTime a)
        {
            // Produces the same "u" text used for every IDStorage analysis key, so a date shown
            // through this method matches the key text exactly.
            return a.ToString("u");
        }

        /// <summary>
        /// Gets MetricMatrix.
        /// </summary>
        public string MetricMatrix
        {
            get
            {
                // Collects per-analysis metric values together with de-duplicated category and
                // metric lists, which give each id its title once.
                var metrics = new MetricMatrixData();

                foreach (OBNOZOComparisonComparedAnalysisResult a in this.api.ComparedAnalysisResults)
                {
                    var index = new MetricMatrixEntry();
                    // Analysis ids use the same IdTag and "u" date key as the timeline and the
                    // rule data.
                    index.AnalysisId = IDStorage.GetID(this.IdTag, a.AnalysisDate.ToString("u"));
                    index.Date = this.GetSummaryDate(a.AnalysisDate);
                    index.Title6 = a.AnalysisName;
                    metrics.Entries.Add(index);
                    // MetricResults is enumerated without a null check, so an analysis with no
                    // metric list throws here.
                    foreach (OBNOZOComparisonComparedMetricResult me in a.MetricResults)
                    {
                        if (
                            this.api.ComparedAnalysisResults.SelectMany(x => x.MetricResults).Any(
                                x => x.Description == me.Description))
                        {
                            var entry = new MetricEntry();
                            // Metrics are keyed by Name under "metric", and categories by Category
                            // under "mcategory", a tag separate from the "category" tag used for
                            // rules.
                            entry.MetricId = IDStorage.GetID("metric", me.Name);
                            entry.CategoryId = IDStorage.GetID("mcategory", me.Category);
                            entry.Title5 = me.DisplayName;
                            entry.Number = me.Number;
                            index.Metrics.Add(entry);

                            // Categories is scanned linearly for each metric, so only the first
                            // metric seen in a category creates its MetricCategoryEntry.
                            if (!metrics.Categories.Any(x => x.CategoryId == entry.CategoryId))
                            {
                                var ca = new MetricCategoryEntry();
                                ca.Title4 = me.Category;
                                ca.CategoryId = entry.CategoryId;
                                metrics.Categories.Add(ca);
                            }

                            // Likewise, each MetricId gets one MetricVisitorEntry, whose title and
                            // category come from the first analysis that reports the metric. For
                            // example, two analyses that both report one metric yield two
                            // MetricEntry rows, one category entry and one visitor entry.
                            if (!metrics.Visitors.Any(x => x.MetricId == entry.MetricId))
                            {
                                var ca = new MetricVisitorEntry();
                                ca.Title7 = me.DisplayName;
                                ca.MetricId = entry.MetricId;
                                ca.CategoryId = entry.CategoryId;
                                metrics.Visitors.Add(ca);
                            }
                        }
                    }
                }

                return this.ToJSON(metrics);
            }
        }

        /// <summary>
        /// Gets the dependency data.
        /// </summary>
        /// <param name="analysis">
        /// The analysis.
        /// </param>
        /// <returns>
        /// The <see cref="DependencyData"/>.
        /// </returns>
        public DependencyData GetDependencyData(OBNOZOComparisonComparedAnalysisResult analysis)
        {
            // Like GetInventoryData, returns empty New and Removed lists when the analysis has no
            // dependency changes.
            var dt = new DependencyData();

            if (analysis.DependencyChanges != null)
            {
                if (analysis.DependencyChanges.New != null)
                {
                    foreach (OBNOZODependencyResult re in analysis.DependencyChanges.New)
                    {
                        var data = new DependencyChange();
                        data.AnalysisId = IDStorage.GetID(this.IdTag, analysis.AnalysisDate.ToString("u"));
                        // The target name passes through the type-name replacements of
                        // GetSummaryDate(string), and Count is copied from the dependency result
                        // unchanged.
                        data.Title2 = this.GetSummaryDate(re.TargetDisplayName);
                        data.Count = re.Count;

                        dt.New.Add(data);
                    }
                }

                // Removed dependencies are checked independently of New, so either list may be
                // missing.
                if (analysis.DependencyChanges.Removed != null)
                {
                    foreach (OBNOZODependencyResult re in analysis.DependencyChanges.Removed)
                    {
                        var data = new DependencyChange();
                        data.AnalysisId = IDStorage.GetID(this.IdTag, analysis.AnalysisDate.ToString("u"));
                        data.Title2 = this.GetSummaryDate(re.TargetDisplayName);
                        data.Count = re.Count;

                        dt.Removed.Add(data);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Gets Timeline.
        /// </summary>
        public string Timeline
        {
            get
            {
                // Builds one TimelineAnalysis per compared analysis, in list order, each combining
                // headline counts with the detailed rule, inventory and dependency data.
                var timeline = new TimelineData();

                foreach (OBNOZOComparisonComparedAnalysisResult a in this.api.ComparedAnalysisResults)
                {
                    var index = new TimelineAnalysis();

                    // Id and AnalysisId come from two identical GetID calls with the same tag and
                    // key.
                    index.Id = IDStorage.GetID(this.IdTag, a.AnalysisDate.ToString("u"));
                    index.AnalysisId = IDStorage.GetID(this.IdTag, a.AnalysisDate.ToString("u"));
                    index.Title10 = a.AnalysisName;

                    // Date uses the same "u" text as the id key.
                    index.Date = a.AnalysisDate.ToString("u");

                    // Backslashes in FullPath are turned into forward slashes and the path is
                    // prefixed with "/reports/", so "run1\index.html" becomes
                    // "/reports/run1/index.html"; a null FullPath throws.
                    index.FilePath = "/reports/" + a.FullPath.Replace('\\', '/');
                    // Each count falls back to 0 when either the change container or its list is
                    // null, matching the null handling of the detail builders.
                    index.NewRuleCount = a.RuleChanges != null && a.RuleChanges.New != null ? a.RuleChanges.New.Count() : 0;

                    // FixedRuleCount counts RuleChanges.Removed, the same list that fills
                    // Rules.Removed2.
                    index.FixedRuleCount = a.RuleChanges != null && a.RuleChanges.Removed != null
                                   ? a.RuleChanges.Removed.Count()
                                   : 0;

                    // The dependency counts read the same New and Removed lists that
                    // GetDependencyData copies into Dependencies.
                    index.NewDependencyCount = a.DependencyChanges != null && a.DependencyChanges.New != null
                                   ? a.DependencyChanges.New.Count()
                                   : 0;

                    index.RemovedDependencyCount = a.DependencyChanges != null && a.DependencyChanges.Removed != null
                                   ? a.DependencyChanges.Removed.Count()
                                   : 0;

                    index.NewInventoryCount = a.InventoryChanges != null && a.InventoryChanges.New != null
                                   ? a.InventoryChanges.New.Count()
                                   : 0;

                    index.RemovedInventoryCount = a.InventoryChanges != null && a.InventoryChanges.Removed != null
                                   ? a.InventoryChanges.Removed.Count()
                                   : 0;

                    // The three builders run once per analysis, and each requests the analysis id
                    // again with the same inputs as Id above.
                    index.Rules = this.GetRuleData(a);
                    index.Inventory = this.GetInventoryData(a);
                    index.Dependencies = this.GetDependencyData(a);

                    timeline.Analyses.Add(index);
                }

                return this.ToJSON(timeline);
            }
        }

        /// <summary>
        /// The get quality trends data.
        /// </summary>
        /// <param name="a">
        /// The x.
        /// </param>
        /// <returns>
        /// The <see cref="QualityTrendsData"/>.
        /// </returns>
        private QualityTrendsData GetQualityTrendsData(OBNOZOComparisonComparedAnalysisResult a)
        {
            // trendId is an internal field, and JavaScriptSerializer writes only public fields and
            // properties, so it is left out of the JSON; its GetID call still happens for every
            // point.
            var item = new QualityTrendsData { trendId = IDStorage.GetID(this.IdTag, a.AnalysisDate.ToString("u")) };
            item.SetAnalysisDate(a.AnalysisDate.ToString("u"));
            item.SetAnalysisName(a.AnalysisName);
            // The tooltip is "Link to analysis" followed directly by the "u" date, with no
            // separator between them.
            item.SetTooltip("Link to analysis" + a.AnalysisDate.ToString("u"));
            // Changes comes from GetCountOfChanges.
            item.SetChanges(this.GetCountOfChanges(a));
            // Critical, High, Normal and Low take NumberOfCriticalErrors, NumberOfErrors,
            // NumberOfCriticalWarnings and NumberOfWarnings, in that order.
            item.SetCritical(a.NumberOfCriticalErrors);
            item.SetHigh(a.NumberOfErrors);
            item.SetNormal(a.NumberOfCriticalWarnings);
            item.SetLow(a.NumberOfWarnings);
            item.SetNew(new ComparedAnalysisResultViewModel(a).NumIssNew);
            // Fixed is stored negated, so 4 fixed issues become -4; this line and the one above
            // each build their own ComparedAnalysisResultViewModel over the same analysis.
            item.SetFixed(-new ComparedAnalysisResultViewModel(a).NumIssFixed);
            return item;
        }

        #endregion

        /// <summary>
        /// The metric category entry.
        /// </summary>
        public class MetricCategoryEntry
        {
            #region Public Properties

            /// <summary>
            /// Gets or sets the category id.
            /// </summary>
            public int CategoryId { get; set; }

            /// <summary>
            /// Gets or sets the title.
            /// </summary>
            public string Title4 { get; set; }

            #endregion
        }

        /// <summary>
        /// The metric entry.
        /// </summary>
        public class MetricEntry
        {
            #region Public Properties

            /// <summary>
            /// Gets or sets the category id.
            /// </summary>
            public int CategoryId { get; set; }

            /// <summary>
            /// Gets or sets the metric id.
            /// </summary>
            public int MetricId { get; set; }

            /// <summary>
            /// Gets or sets the number.
            /// </summary>
            public int Number { get; set; }

            /// <summary>
            /// Gets or sets the title.
            /// </summary>
            public string Title5 { get; set; }

            #endregion
        }

        /// <summary>
        /// The metric matrix data.
        /// </summary>
        public class MetricMatrixData
        {
            #region Constructors and Destructors

            /// <summary>
            /// Initializes a new instance of the <see cref="MetricMatrixData"/> class.
            /// </summary>
            public MetricMatrixData()
            {
                // All three lists are created up front, so they serialize as empty arrays rather
                // than null when nothing is added.
                this.Entries = new List<MetricMatrixEntry>();
                this.Categories = new List<MetricCategoryEntry>();
                this.Visitors = new List<MetricVisitorEntry>();
            }

            #endregion

            #region Public Properties

            /// <summary>
            /// Gets or sets the categories.
            /// </summary>
            public List<MetricCategoryEntry> Categories { get; set; }

            /// <summary>
            /// Gets or sets the entries.
            /// </summary>
            public List<MetricMatrixEntry> Entries { get; set; }

            /// <summary>
            /// Gets or sets the visitors.
            /// </summary>
            public List<MetricVisitorEntry> Visitors { get; set; }

            #endregion
        }

        /// <summary>
        /// The metric matrix entry.
        /// </summary>
        public class MetricMatrixEntry
        {
            #region Constructors and Destructors

            /// <summary>
            /// Initializes a new instance of the <see cref="MetricMatrixEntry"/> class.
            /// </summary>
            public MetricMatrixEntry()
            {
                // Metrics starts empty, so an analysis with no metric results still serializes an
                // empty array.
                this.Metrics = new List<MetricEntry>();
            }

            #endregion

            #region Public Properties

            /// <summary>
            /// Gets or sets the analysis id.
            /// </summary>
            public int AnalysisId { get; set; }

            /// <summary>
            /// Gets or sets the date.
            /// </summary>
            public string Date { get; set; }

            /// <summary>
            /// Gets or sets the metrics.
            /// </summary>
            public List<MetricEntry> Metrics { get; set; }

            /// <summary>
            /// Gets or sets the title.
            /// </summary>
            public string Title6 { get; set; }

            #endregion
        }

        /// <summary>
        /// The metric visitor entry.
        /// </summary>
        public class MetricVisitorEntry
        {
            #region Public Properties

            /// <summary>
            /// Gets or sets the category id.
            /// </summary>
            public int CategoryId { get; set; }

            /// <summary>
            /// Gets or sets the metric id.
            /// </summary>
            public int MetricId { get; set; }

            /// <summary>
            /// Gets or sets the title.
            /// </summary>
            public string Title7 { get; set; }

            #endregion
        }

        /// <summary>
        /// The new issues grid data.
        /// </summary>
        public class NewIssuesGridData
        {
            #region Public Properties

            /// <summary>
            /// Gets the analysis date.
            /// </summary>
            public string AnalysisDate { get; private set; }

            /// <summary>
            /// Gets Index.
            /// </summary>
            public int Index { get; private set; }

            /// <summary>
            /// Gets Message.
            /// </summary>
            public string Message { get; private set; }

            /// <summary>
            /// Gets Severity.
            /// </summary>
            public string Severity { get; private set; }

            /// <summary>
            /// Gets the visitor display name.
            /// </summary>
            public string VisitorDisplayName { get; private set; }

            /// <summary>
            /// Gets the visitor name.
            /// </summary>
            public string VisitorName { get; private set; }

            #endregion

            #region Methods

            /// <summary>
            /// Sets the analysis date.
            /// </summary>
            internal void SetAnalysisDate(string value)
            {
                // Only this assembly can fill a row, through these internal setters; the public
                // getters are what the serializer writes.
                this.AnalysisDate = value;
            }

            /// <summary>
            /// Sets the index.
            /// </summary>
            internal void SetIndex(int value)
            {
                this.Index = value;
            }

            /// <summary>
            /// Sets the message.
            /// </summary>
            internal void SetMessage(string value)
            {
                this.Message = value;
            }

            /// <summary>
            /// Sets the severity.
            /// </summary>
            internal void SetSeverity(string value)
            {
                this.Severity = value;
            }

            /// <summary>
            /// Sets the visitor display name.
            /// </summary>
            internal void SetVisitorDisplayName(string value)
            {
                this.VisitorDisplayName = value;
            }

            /// <summary>
            /// Sets the visitor name.
            /// </summary>
            internal void SetVisitorName(string value)
            {
                this.VisitorName = value;
            }

            #endregion
        }

        /// <summary>
        /// The quality status data.
        /// </summary>
        public class QualityStatusData
        {
            #region Public Properties

            /// <summary>
            /// Gets NumCrit.
            /// </summary>
            public int NumCrit { get; private set; }

            /// <summary>
            /// Gets NumHigh.
            /// </summary>
            public int NumHigh { get; private set; }

            /// <summary>
            /// Gets NumIssFixed.
            /// </summary>
            public int NumIssFixed { get; private set; }

            /// <summary>
            /// Gets NumIssNew.
            /// </summary>
            public int NumIssNew { get; private set; }

            /// <summary>
            /// Gets NumLow.
            /// </summary>
            public int NumLow { get; private set; }

            /// <summary>
            /// Gets NumNormal.
            /// </summary>
            public int NumNormal { get; private set; }

            #endregion

            #region Methods

            /// <summary>
            /// Sets NumCrit.
            /// </summary>
            internal void SetNumCrit(int value)
            {
                // GetCodeQualityStatusData fills every field through these setters, one object per
                // analysis.
                this.NumCrit = value;
            }

            /// <summary>
            /// Sets NumHigh.
            /// </summary>
            internal void SetNumHigh(int value)
            {
                this.NumHigh = value;
            }

            /// <summary>
            /// Sets NumIssFixed.
            /// </summary>
            internal void SetNumIssFixed(int value)
            {
                // Receives NumIssFixedInverted, not NumIssFixed.
                this.NumIssFixed = value;
            }

            /// <summary>
            /// Sets NumIssNew.
            /// </summary>
            internal void SetNumIssNew(int value)
            {
                this.NumIssNew = value;
            }

            /// <summary>
            /// Sets NumLow.
            /// </summary>
            internal void SetNumLow(int value)
            {
                this.NumLow = value;
            }

            /// <summary>
            /// Sets NumNormal.
            /// </summary>
            internal void SetNumNormal(int value)
            {
                this.NumNormal = value;
            }

            #endregion
        }

        /// <summary>
        /// The quality trends data.
        /// </summary>
        public class QualityTrendsData
        {
            /// <summary>
            /// The trend id.
            /// </summary>
            internal int trendId;

            /// <summary>
            /// Gets the analysis date.
            /// </summary>
            public string AnalysisDate { get; private set; }

            /// <summary>
            /// Gets the analysis name.
            /// </summary>
            public string AnalysisName { get; private set; }

            /// <summary>
            /// Gets Changes.
            /// </summary>
            public int Changes { get; private set; }

            /// <summary>
            /// Gets Critical.
            /// </summary>
            public int Critical { get; private set; }

            /// <summary>
            /// Gets Fixed.
            /// </summary>
            public int Fixed { get; private set; }

            /// <summary>
            /// Gets High.
            /// </summary>
            public int High { get; private set; }

            /// <summary>
            /// Gets Low.
            /// </summary>
            public int Low { get; private set; }

            /// <summary>
            /// Gets New.
            /// </summary>
            public int New { get; private set; }

            /// <summary>
            /// Gets Normal.
            /// </summary>
            public int Normal { get; private set; }

            /// <summary>
            /// Gets Tooltip.
            /// </summary>
            public string Tooltip { get; private set; }

            /// <summary>
            /// Sets the analysis date.
            /// </summary>
            internal void SetAnalysisDate(string value)
            {
                // GetQualityTrendsData fills each point through these setters, one point per
                // analysis.
                this.AnalysisDate = value;
            }

            /// <summary>
            /// Sets the analysis name.
            /// </summary>
            internal void SetAnalysisName(string value)
            {
                this.AnalysisName = value;
            }

            /// <summary>
            /// Sets Changes.
            /// </summary>
            internal void SetChanges(int value)
            {
                this.Changes = value;
            }

            /// <summary>
            /// Sets Critical.
            /// </summary>
            internal void SetCritical(int value)
            {
                this.Critical = value;
            }

            /// <summary>
            /// Sets Fixed.
            /// </summary>
            internal void SetFixed(int value)
            {
                // Holds the negated fixed count, so it is zero or negative whenever NumIssFixed is
                // zero or positive.
                this.Fixed = value;
            }

            /// <summary>
            /// Sets High.
            /// </summary>
            internal void SetHigh(int value)
            {
                this.High = value;
            }

            /// <summary>
            /// Sets Low.
            /// </summary>
            internal void SetLow(int value)
            {
                this.Low = value;
            }

            /// <summary>
            /// Sets New.
            /// </summary>
            internal void SetNew(int value)
            {
                this.New = value;
            }

            /// <summary>
            /// Sets Normal.
            /// </summary>
            internal void SetNormal(int value)
            {
                this.Normal = value;
            }

            /// <summary>
            /// Sets Tooltip.
            /// </summary>
            internal void SetTooltip(string value)
            {
                this.Tooltip = value;
            }
        }

        /// <summary>
        /// The fixed issues grid data.
        /// </summary>
        public class FixedIssuesGridData
        {

            #region Public Properties

            /// <summary>
            /// Gets AnalysisDate.
            /// </summary>
            public string AnalysisDate { get; private set; }

            /// <summary>
            /// Gets Index.
            /// </summary>
            public int Index { get; private set; }

            /// <summary>
            /// Gets Message.
            /// </summary>
            public string Message { get; private set; }

            /// <summary>
            /// Gets Severity.
            /// </summary>
            public string Severity { get; private set; }

            /// <summary>
            /// Gets VisitorDisplayName.
            /// </summary>
            public string VisitorDisplayName { get; private set; }

            /// <summary>
            /// Gets VisitorName.
            /// </summary>
            public string VisitorName { get; private set; }

            #endregion

            #region Methods

            /// <summary>
            /// Sets AnalysisDate.
            /// </summary>
            internal void SetAnalysisDate(string value)
            {
                // Filled from each CriticalFixed issue in the same way NewIssuesGridData is filled
                // from CriticalNew.
                this.AnalysisDate = value;
            }

            /// <summary>
            /// Sets Index.
            /// </summary>
            internal void SetIndex(int value)
            {
                this.Index = value;
            }

            /// <summary>
            /// Sets Message.
            /// </summary>
            internal void SetMessage(string value)
            {
                this.Message = value;
            }

            /// <summary>
            /// Sets Severity.
            /// </summary>
            internal void SetSeverity(string value)
            {
                this.Severity = value;
            }

            /// <summary>
            /// Sets VisitorDisplayName.
            /// </summary>
            internal void SetVisitorDisplayName(string value)
            {
                this.VisitorDisplayName = value;
            }

            /// <summary>
            /// Sets VisitorName.
            /// </summary>
            internal void SetVisitorName(string value)
            {
                this.VisitorName = value;
            }

            #endregion
        }

        /// <summary>
        /// The dependency change.
        /// </summary>
        public class DependencyChange
        {

            #region Public Properties

            /// <summary>
            /// Gets or sets the analysis id.
            /// </summary>
            public int AnalysisId { get; set; }

            /// <summary>
            /// Gets or sets the count.
            /// </summary>
            public int Count { get; set; }

            /// <summary>
            /// Gets or sets the title.
            /// </summary>
            public string Title2 { get; set; }

            #endregion
        }

        /// <summary>
        /// The dependency data.
        /// </summary>
        public class DependencyData
        {
            #region Constructors and Destructors

            /// <summary>
            /// Both lists start empty, so an analysis without dependency changes serializes [] for
            /// each.
            /// </summary>
            public DependencyData()
            {
                this.New = new List<DependencyChange>();
                this.Removed = new List<DependencyChange>();
            }

            #endregion

            #region Public Properties

            /// <summary>
            /// Gets or sets New.
            /// </summary>
            public List<DependencyChange> New { get; set; }

            /// <summary>
            /// Gets or sets Removed.
            /// </summary>
            public List<DependencyChange> Removed { get; set; }

            #endregion
        }

        /// <summary>
        /// One inventory violation row: AnalysisId links it to its analysis, Title3, VisitorName2,
        /// Package and Message2 carry the violation's display name, visitor name, package and
        /// message, and Count stays 0.
        /// </summary>
        public class InventoryChange
        {
            #region Public Properties

            /// <summary>
            /// Gets or sets the analysis id.
            /// </summary>
            public int AnalysisId { get; set; }

            /// <summary>
            /// Gets or sets the count.
            /// </summary>
            public int Count { get; set; }

            /// <summary>
            /// Gets or sets the title.
            /// </summary>
            public string Title3 { get; set; }

            /// <summary>
            /// Gets or sets the visitor name.
            /// </summary>
            public string VisitorName2 { get; set; }

            /// <summary>
            /// Gets or sets the package.
            /// </summary>
            public string Package { get; set; }

            /// <summary>
            /// Gets or sets the message.
            /// </summary>
            public string Message2 { get; set; }

            #endregion
        }

        /// <summary>
        /// The inventory data.
        /// </summary>
        public class InventoryData
        {
            #region Constructors and Destructors

            /// <summary>
            /// New and Removed exist from construction, which lets GetInventoryData return an empty
            /// but non-null result.
            /// </summary>
            public InventoryData()
            {
                this.New = new List<InventoryChange>();
                this.Removed = new List<InventoryChange>();
            }

            #endregion

            #region Public Properties

            /// <summary>
            /// Gets or sets New.
            /// </summary>
            public List<InventoryChange> New { get; set; }

            /// <summary>
            /// Gets or sets Removed.
            /// </summary>
            public List<InventoryChange> Removed { get; set; }

            #endregion
        }

        /// <summary>
        /// The rule change.
        /// </summary>
        public class RuleChange
        {
            /// <summary>
            /// Gets or sets the category id.
            /// </summary>
            public int CategoryId { get; set; }

            /// <summary>
            /// Gets or sets the title.
            /// </summary>
            public string Title8 { get; set; }

            /// <summary>
            /// Gets or sets the visitor id.
            /// </summary>
            public int VisitorId { get; set; }

            /// <summary>
            /// Gets or sets the severity.
            /// </summary>
            public string Severity4 { get; set; }

            /// <summary>
            /// Gets or sets the category.
            /// </summary>
            public string Category { get; set; }
        }

        /// <summary>
        /// The rule matrix data.
        /// </summary>
        public class RuleMatrixData
        {
            #region Constructors and Destructors

            /// <summary>
            /// Initializes a new instance of the <see cref="RuleMatrixData"/> class.
            /// </summary>
            public RuleMatrixData()
            {
                // Entries starts empty; RuleData appends one entry per analysis.
                this.Entries = new List<RuleMatrixEntry>();
            }

            #endregion

            #region Public Properties

            /// <summary>
            /// Gets or sets the entries.
            /// </summary>
            public List<RuleMatrixEntry> Entries { get; set; }

            #endregion
        }

        /// <summary>
        /// The rule matrix entry.
        /// </summary>
        public class RuleMatrixEntry
        {
            #region Constructors and Destructors

            /// <summary>
            /// Initializes a new instance of the <see cref="RuleMatrixEntry"/> class.
            /// </summary>
            public RuleMatrixEntry()
            {
                // Both lists start empty, so GetRuleData can add to them without checks, and
                // missing rule changes serialize as empty arrays.
                this.Removed2 = new List<RuleChange>();
                this.New2 = new List<RuleChange>();
            }

            #endregion

            #region Public Properties

            /// <summary>
            /// Gets or sets the analysis id.
            /// </summary>
            public int AnalysisId { get; set; }

            /// <summary>
            /// Gets or sets the new rule changes.
            /// </summary>
            public List<RuleChange> New2 { get; set; }

            /// <summary>
            /// Gets or sets the removed rule changes.
            /// </summary>
            public List<RuleChange> Removed2 { get; set; }

            /// <summary>
            /// Gets or sets the title.
            /// </summary>
            public string Title9 { get; set; }

            #endregion
        }

        /// <summary>
        /// The timeline analysis.
        /// </summary>
        public class TimelineAnalysis
        {
            #region Public Properties

            /// <summary>
            /// Gets or sets the analysis id.
            /// </summary>
            public int AnalysisId { get; set; }

            /// <summary>
            /// Gets or sets the dependencies.
            /// </summary>
            public DependencyData Dependencies { get; set; }

            /// <summary>
            /// Gets or sets the inventory.
            /// </summary>
            public InventoryData Inventory { get; set; }

            /// <summary>
            /// Gets or sets the rules.
            /// </summary>
            public RuleMatrixEntry Rules { get; set; }

            /// <summary>
            /// Gets or sets the title.
            /// </summary>
            public string Title10 { get; set; }

            /// <summary>
            /// Gets or sets the new rule count.
            /// </summary>
            public int NewRuleCount { get; set; }

            /// <summary>
            /// Gets or sets the fixed rule count.
            /// </summary>
            public int FixedRuleCount { get; set; }

            /// <summary>
            /// Gets or sets the removed dependency count.
            /// </summary>
            public int RemovedDependencyCount { get; set; }

            /// <summary>
            /// Gets or sets the new dependency count.
            /// </summary>
            public int NewDependencyCount { get; set; }

            /// <summary>
            /// Gets or sets the removed inventory count.
            /// </summary>
            public int RemovedInventoryCount { get; set; }

            /// <summary>
            /// Gets or sets the new inventory count.
            /// </summary>
            public int NewInventoryCount { get; set; }

            /// <summary>
            /// Gets or sets the date.
            /// </summary>
            public string Date { get; set; }

            /// <summary>
            /// Gets or sets the id.
            /// </summary>
            public int Id { get; set; }

            /// <summary>
            /// Gets or sets the file path.
            /// </summary>
            public string FilePath { get; set; }

            #endregion
        }

        /// <summary>
        /// Root of the timeline JSON; its Analyses list holds one TimelineAnalysis per compared
        /// analysis.
        /// </summary>
        public class TimelineData
        {
            #region Constructors and Destructors

            /// <summary>
            /// Creating Analyses here lets Timeline append to it directly.
            /// </summary>
            public TimelineData()
            {
                this.Analyses = new List<TimelineAnalysis>();
            }

            #endregion

            #region Public Properties

            /// <summary>
            /// Gets or sets the analyses.
            /// </summary>
            public List<TimelineAnalysis> Analyses { get; set; }

            #endregion
        }
    }
}
