/*
 * Builds two analysis results in code, saves each as a zipped .obnozo project file in one Results
 * folder, and checks what the comparison engine and the comparison report generator make of them.
 * The constructor writes both files before each test, and Dispose deletes the whole temporary
 * folder, so every test starts from the same pair. Compare loads every result file in that folder
 * through AnalysisResultFileLoader and passes the loaded list to AllApplicationComparer. The
 * report test feeds that summary to ComparisonReportGenerator and reads the HTML back through
 * Grid. The runner test goes through OBNOZOCompareRunner instead and only sees the licence refusal
 * it relays.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using OBNOZO.Engine;
using OBNOZO.Engine.Compare;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Engine.ProjectSaver;
using OBNOZO.Sdk.Common;
using Xunit;

namespace OBNOZO.Tests.Compare
{
    /// <summary>
    /// The compare tool on two saved results of the same package: the second run fixed the
    /// elevation finding and brought a new web.config finding, the hidden-list finding stayed.
    /// The licence check refuses, so the steps after it are driven as CompareRunner runs them.
    /// </summary>
    public class CompareTests : IDisposable
    {
        /// <summary>
        /// The three messages also act as keys: Result gives each one its own rule in this order,
        /// so the fixed finding always belongs to the rule with check id SPC010100.
        /// </summary>
        private const string Fixed = "Feature1 runs with elevated privileges";
        private const string Kept = "List Tasks is hidden";
        private const string Added = "Feature1 modifies web.config";

        /// <summary>
        /// A random eight-character suffix keeps repeated or parallel runs from sharing a folder;
        /// everything the tests write lands under it.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "obnozo-compare-" + Guid.NewGuid().ToString("N").Substring(0, 8));
        private readonly string results;

        public CompareTests()
        {
            results = Path.Combine(folder, "Results");
            Directory.CreateDirectory(results);
            // The test below expects both names, which share the part before the dash, to fold
            // into one application called Sample, with Sample-1 as the baseline for Sample-2.
            Save(Result(new DateTime(2026, 1, 1), Fixed, Kept), "Sample-1");
            Save(Result(new DateTime(2026, 2, 1), Kept, Added), "Sample-2");
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// A result with one critical finding for each message given, each of its own rule.
        /// </summary>
        private static OBNOZOAnalysisResult Result(DateTime date, params string[] messages)
        {
            var all = new[] { Fixed, Kept, Added };
            // Every result carries a visitor for all three rules, indexed by position in all, so
            // check ids match across both runs; only rules whose message was given get a count of
            // 1. For example, (Kept, Added) gives visitors SPC010100 to SPC010102 with counts 0,
            // 1, 1.
            var visitors = all.Select((m, i) => new SerializedRuleVisitor { CheckId = "SPC01010" + i, Category = "Security", Name = "Rule" + i, FullName = "Rules.Rule" + i, DisplayName = "Rule " + i, NumberOfNotifications = messages.Contains(m) ? 1 : 0 }).ToArray();
            // NumberOfCriticalErrors equals the message count because each message becomes exactly
            // one critical notification; messages[i] lines up with the i-th visitor picked, since
            // both follow the order of messages.
            var result = new OBNOZOAnalysisResult
            {
                DateCreated = date, VersionNumber = "1.0", NumberOfCriticalErrors = messages.Length, NumberOfPackages = 1,
                SourceFiles = new[] { new SerializedSourceFileViewModel { Filename = "Sample.wsp" } },
                RuleCategories = new[] { new SerializedRuleCategory { CategoryName = "Security" } },
                RuleVisitors = visitors,
                RuleNotifications = messages.Select(m => visitors[Array.IndexOf(all, m)]).Select((v, i) => new SerializedRuleNotification
                {
                    Name = v.Name, FullName = v.FullName, CheckId = v.CheckId, Message = messages[i],
                    Severity = SerializedNotificationSeverity.CriticalError, PackageName = "Sample.wsp", ElementName = "Feature1",
                    WSPRelativeLocation = "Feature1/Elements.xml", WSPRelativeSourceCodeLocation = "Feature1/Elements.xml", LineNumber = 3, Properties = new List<SerializedProperty>()
                }).ToArray(),
                SuppressedRuleNotifications = new SerializedRuleNotification[0],
                Exceptions = new SerializedException[0],
                ModellTree = new SerializedSharePointApplication()
            };
            // Called only after every collection is assigned; the report tests follow the same
            // order before rendering.
            result.UpdateReferences();
            return result;
        }

        /// <summary>
        /// Writes the result project file as an analysis saves it: the result's entries, zipped.
        /// </summary>
        private void Save(OBNOZOAnalysisResult result, string name)
        {
            string contents = Path.Combine(folder, name);
            Directory.CreateDirectory(contents);
            // The entries are first written as loose files into a folder of their own, and that
            // folder is then zipped into Results/name.obnozo, the file the loader finds later.
            ProjectSerializer.CollectResultEntries(result, contents);
            Zip.CreateZip(contents, Path.Combine(results, name + ".obnozo"));
        }

        private OBNOZOComparisonSummaryResult Compare()
        {
            // The loader gets the Results folder as a whole rather than single files, so both
            // saved projects are read in one call.
            var loaded = new AnalysisResultFileLoader(Path.Combine(folder, "Temp")).LoadResults(new List<string> { results });
            return new AllApplicationComparer().CompareResults(loaded);
        }

        [Fact]
        public void TheSecondResultShowsTheFixedAndTheNewFinding()
        {
            var application = Compare().ApplicationResults.Single();

            Assert.Equal("Sample", application.ApplicationName);
            Assert.Equal(new[] { "Sample-1", "Sample-2" }, application.ComparedAnalysisResults.Select(r => r.AnalysisName));
            // The first analysis has nothing before it, so its RuleChanges is null rather than an
            // empty set.
            Assert.Null(application.ComparedAnalysisResults[0].RuleChanges);
            var changes = application.ComparedAnalysisResults[1].RuleChanges;
            Assert.Equal(Added, changes.New.Single().Message);
            Assert.Equal(Fixed, changes.Removed.Single().Message);
            // The removed finding keeps its rule's check id: index 0 in Result's list gives
            // "SPC01010" + 0 = SPC010100.
            Assert.Equal("SPC010100", changes.Removed.Single().VisitorCheckId);
        }

        /// <summary>
        /// The data of the first grid after the heading, as the page script reads it.
        /// </summary>
        private static string Grid(string html, string heading)
        {
            // The pattern allows an optional <small> inside the heading and an optional paragraph
            // between the heading and the grid. Group 3 is the data-json attribute, HTML-decoded
            // so the JSON quotes read as written. A heading that is not found yields an empty
            // string, so the Contains checks fail instead of throwing.
            return WebUtility.HtmlDecode(Regex.Match(html, heading + "[^<]*(<small>[^<]*</small>)?</h\\d>\\s*(<p[^>]*>[^<]*</p>\\s*)?<div data-json=\"([^\"]*)\"").Groups[3].Value);
        }

        [Fact]
        public void TheOverallAndTheApplicationReportAreWritten()
        {
            string output = Path.Combine(folder, "Out");
            // Only the path of Comparison.xml is given; the pages checked below are read from the
            // same folder, named after that file and after the application.
            new ComparisonReportGenerator().GenerateReports(Compare(), Path.Combine(output, "Comparison.xml"));

            string overall = File.ReadAllText(Path.Combine(output, "Comparison-OverallSummary.html"));
            Assert.Contains("\"ApplicationName\":\"Sample\",", Grid(overall, "Application Details"));
            string application = File.ReadAllText(Path.Combine(output, "Sample-ApplicationSummary.html"));
            Assert.Contains(Added, Grid(application, "New critical issues"));
            // Each finding is checked to appear in one grid and to be absent from the other, so
            // swapped grids fail the test.
            Assert.DoesNotContain(Fixed, Grid(application, "New critical issues"));
            Assert.Contains(Fixed, Grid(application, "Fixed critical issues"));
            Assert.DoesNotContain(Added, Grid(application, "Fixed critical issues"));
        }

        [Fact]
        public void TheRunnerStartsTheCompareProgramAndReturnsItsLicenceRefusal()
        {
            var lines = new List<string>();
            var runner = new OBNOZOCompareRunner { OutputGenerated = line => lines.Add(line) };

            // The runner returns a non-null value even when refused; the relayed licence line and
            // the missing summary page show that no report was produced.
            Assert.NotNull(runner.Run(results, Path.Combine(folder, "Temp"), Path.Combine(folder, "Out", "Comparison.xml"), "normal", null));
            Assert.Contains("No valid license is registered on this computer or can be found for this logged in user.", lines);
            Assert.False(File.Exists(Path.Combine(folder, "Out", "Comparison-OverallSummary.html")));
        }
    }
}
