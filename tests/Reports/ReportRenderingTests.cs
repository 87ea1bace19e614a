/*
 * Builds small analysis results in code and runs them through the rules, inventory and
 * dependencies reports, checking the HTML, XML and CSV output and the view models behind the
 * pages. Render finds every non-abstract IReportSection in the rules report's assembly whose
 * metadata names RulesReport as its parent, sorts them and numbers them from 1. It then joins the
 * template start, each section's content and the template end. The HTML tests read the page data
 * back as the page script would: PackedMessage undoes the base64 and LZMA packing and returns the
 * first finding's message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Xml;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Reports.Rules;
using OBNOZO.Sdk.Reports;
using SharpCompress.Compressors.LZMA;
using Xunit;

namespace OBNOZO.Tests.Reports
{
    /// <summary>
    /// Renders the rules report of a result with one known finding in each output format, the way
    /// the report generator joins a report's pieces: header and footer, then the template start,
    /// every section of the report in its order and the template end.
    /// </summary>
    public class ReportRenderingTests
    {
        /// <summary>
        /// The message holds &lt;, &gt;, &amp; and a double quote, so each format's escaping
        /// becomes visible: entities in HTML, doubled quotes in CSV, unchanged text when XML is
        /// read back.
        /// </summary>
        private const string KnownMessage = "RunWithElevatedPrivileges called in <Feature1> & \"Code\"";

        private static OBNOZOAnalysisResult Result(string message = KnownMessage)
        {
            var visitor = new SerializedRuleVisitor { CheckId = "SPC010101", Category = "Security", Name = "DoNotUseElevation", FullName = "Rules.DoNotUseElevation", DisplayName = "Do not run with elevated privileges", Description = "Elevation", NumberOfNotifications = 1 };
            var notification = new SerializedRuleNotification
            {
                Name = visitor.Name, FullName = visitor.FullName, CheckId = visitor.CheckId, Message = message,
                Severity = SerializedNotificationSeverity.CriticalError, PackageName = "Sample.wsp", PackageDisplayName = "Sample", ElementName = "Feature1",
                WSPRelativeLocation = "Feature1/Code.cs", WSPRelativeSourceCodeLocation = "Feature1/Code.cs", HiveLocation = "FEATURES/Feature1/Code.cs",
                FileLocation = "Sample.wsp/Feature1/Code.cs", HTMLSafeDescription = "Elevation", HTMLSafeMessage = "Elevation", SuppressedMessage = "", DependencyID = "d1",
                LineNumber = 12, LinePosition = 4, Properties = new List<SerializedProperty>()
            };
            var application = new SerializedSharePointApplication();
            // The model tree holds one Solutions tree with a single Sample.wsp node, matching the
            // package name of the notification.
            application.SerializedTrees = new[] { new SerializedTree { Name = "Solutions", SerializedNodes = new[] { new SerializedNode { Name = "Sample.wsp", FileName = "Sample.wsp", DependencyReadableElementName = "Sample.wsp", SerializedProperties = new SerializedProperty[0], SerializedTrees = new SerializedTree[0] } } } };
            var result = new OBNOZOAnalysisResult
            {
                DateCreated = new DateTime(2026, 1, 2), VersionNumber = "1.0", NumberOfCriticalErrors = 1, NumberOfPackages = 1,
                SourceFiles = new[] { new SerializedSourceFileViewModel { Filename = "Sample.wsp" } },
                RuleCategories = new[] { new SerializedRuleCategory { CategoryName = "Security" } },
                RuleVisitors = new[] { visitor },
                RuleNotifications = new[] { notification },
                SuppressedRuleNotifications = new SerializedRuleNotification[0],
                Exceptions = new SerializedException[0],
                ModellTree = application
            };
            result.UpdateReferences();
            return result;
        }

        private static string Render(ReportOutputFormat format, string message = KnownMessage)
        {
            var result = Result(message);
            var report = new RulesReport();
            var generated = new ReportToGenerate(report, AnalysisType.RulesReport) { Model = result };
            // Sections are found by reflection, so any section class whose metadata names
            // RulesReport as its parent is rendered without changes here.
            generated.Sections = typeof(RulesReport).Assembly.GetTypes()
                .Where(t => !t.IsAbstract && typeof(IReportSection).IsAssignableFrom(t))
                .Where(t => t.GetCustomAttributes(typeof(ReportSectionMetadataAttribute), false).Cast<ReportSectionMetadataAttribute>().Any(a => a.ParentReportType == typeof(RulesReport)))
                .Select(t => (IReportSection)Activator.CreateInstance(t))
                .OrderBy(s => s.GetSortOrder()).ToList();
            Action<string> log = message => { };
            // The header and footer are requested before indexing and content, following the
            // generator's order; their return values are dropped and are not part of the output.
            report.GetReportHeader(result, format, generated, log);
            report.GetReportFooter(result, format, generated, log);
            var index = 1;
            // Indexes start at 1 and follow sort order, so the section with the lowest sort order
            // gets 1, the next 2, and so on.
            generated.Sections.ForEach(s => s.SetIndex(index++));
            return report.GetTemplateStart(result, format, generated, log)
                + string.Join(string.Empty, generated.Sections.Select(s => s.GenerateContent(result, format, generated, log)))
                + report.GetTemplateEnd(result, format, generated, log);
        }

        [Fact]
        public void HtmlShowsTheFindingAndPacksTheDataForThePageScript()
        {
            var html = Render(ReportOutputFormat.HTML);

            Assert.StartsWith("<!DOCTYPE html>", html);
            // In the visible page the raw message appears entity-encoded.
            Assert.Contains("RunWithElevatedPrivileges called in &lt;Feature1&gt; &amp; &quot;Code&quot;", html);
            Assert.Contains("var LZMA", html);
            // The packed copy keeps the message exactly, quotes and angle brackets included.
            Assert.Equal(KnownMessage, PackedMessage(html));
        }

        [Fact]
        public void PackedDataKeepsAccentedAndNonLatinCharacters()
        {
            // Accented Latin and Cyrillic letters take two bytes each in UTF-8 and the CJK
            // characters three, so this checks multi-byte sequences survive packing and unpacking.
            const string message = "Caf\u00e9 \u00fcber \u041f\u0440\u0438\u0432\u0435\u0442 \u65e5\u672c";
            Assert.Equal(message, PackedMessage(Render(ReportOutputFormat.HTML, message)));
        }

        /// <summary>
        /// The packed data of the results section reads back, in the LZMA-alone layout, to UTF-8
        /// JSON; returns the message of its first finding.
        /// </summary>
        private static object PackedMessage(string html)
        {
            // The last data-lzma attribute on the page is taken as the data of the results
            // section.
            var packed = Convert.FromBase64String(Regex.Matches(html, "data-lzma=\"([^\"]*)\"").Cast<Match>().Last().Groups[1].Value);
            // LZMA-alone layout: 5 bytes of coder properties, then the uncompressed size as a
            // 64-bit integer at offset 5, then the compressed stream from offset 13.
            var length = BitConverter.ToInt64(packed, 5);
            var unpacked = new byte[length];
            using (var lzma = new LzmaStream(packed.Take(5).ToArray(), new MemoryStream(packed, 13, packed.Length - 13), packed.Length - 13, length))
            {
                // Read may return fewer bytes than requested, so it loops until length bytes are
                // filled.
                for (int read = 0; read < length;)
                    read += lzma.Read(unpacked, read, (int)length - read);
            }
            var data = (Dictionary<string, object>)new JavaScriptSerializer().DeserializeObject(Encoding.UTF8.GetString(unpacked));
            // The findings sit under Notifications2; the result has one finding, so entry 0 is
            // that finding.
            return ((Dictionary<string, object>)((object[])data["Notifications2"])[0])["Message"];
        }

        [Fact]
        public void InventoryResultsHaveARowForEachVisitorOfACategory()
        {
            var result = Result();
            // Two inventory visitors in one category, each expected as its own table row under its
            // display name.
            result.InventoryVisitors = new[] { "Features", "Lists" }.Select(name => new SerializedInventoryVisitor { CheckId = "SPC" + name, Category = "Elements", Name = name, FullName = "Inventory." + name, DisplayName = name + " inventory", NumberOfNotifications = 1 }).ToArray();
            result.InventoryNotifications = result.InventoryVisitors.Select(v => new SerializedInventoryNotification { Name = v.Name, FullName = v.FullName, Message = v.Name, PackageName = "Sample.wsp", ElementName = "Feature1", InventoryFields = new string[0], InventoryValues = new string[0], Properties = new List<SerializedProperty>() }).ToArray();
            result.UpdateReferences();
            var generated = new ReportToGenerate(new OBNOZO.Reports.Inventory.InventoryReport(), AnalysisType.InventoryReport) { Model = result };

            // Only the AnalysisResults section is rendered, without a template or any other
            // section around it.
            var html = new OBNOZO.Reports.Inventory.AnalysisResults().GenerateContent(result, ReportOutputFormat.HTML, generated, message => { });

            Assert.Contains("<td>Features inventory</td>", html);
            Assert.Contains("<td>Lists inventory</td>", html);
        }

        /// <summary>
        /// The dependencies report's view of a result with one SharePoint and one external
        /// dependency; the external one comes from a result that carries no source identifier.
        /// </summary>
        private static OBNOZO.Reports.Engine.AnalysisResultReportViewModel DependenciesViewModel()
        {
            var result = Result();
            var visitor = new SerializedDependencyVisitor { CheckId = "SPD015201", Name = "ContentTypeToField", FullName = "Dependencies.ContentTypeToField", DisplayName = "ContentType to Field" };
            result.DependencyVisitors = new[] { visitor };
            // true builds the SharePoint dependency and false the external one, whose
            // SourceElementId is null.
            result.DependencyNotifications = new[] { true, false }.Select(sharePoint => new SerializedDependencyNotification
            {
                Name = visitor.Name, FullName = visitor.FullName, CheckId = visitor.CheckId, PackageName = "Sample.wsp", Properties = new List<SerializedProperty>(),
                SourceElementId = sharePoint ? "Sample.wsp/Demo Item" : null, SourceElementDisplayName = "Demo Item", SourceElementType = "ContentType",
                TargetElementId = sharePoint ? "Title" : "Contoso.dll", TargetElementDisplayName = sharePoint ? "Title" : "Contoso.dll", TargetElementType = sharePoint ? "Field" : "Assembly",
                IsSharePoint = sharePoint, IsExternal = !sharePoint
            }).ToArray();
            result.UpdateReferences();
            var report = new OBNOZO.Reports.Dependencies.DependenciesReport();
            return new OBNOZO.Reports.Engine.AnalysisResultReportViewModel(result, report, new ReportToGenerate(report, AnalysisType.DependenciesReport) { Model = result });
        }

        [Fact]
        public void DependencyViewsAreTitledByTheirKind()
        {
            var model = DependenciesViewModel();

            // Each kind of dependency ends up in its own view with exactly one subsection.
            Assert.Equal("SharePoint Server Dependencies", Assert.Single(model.SharePointDependenciesView.SubSections).Title);
            Assert.Equal("External Dependencies", Assert.Single(model.ExternalDependenciesView.SubSections).Description);
        }

        [Fact]
        public void DependencyFiltersListADependencyWithoutSourceIdentifier()
        {
            // ReportFilterAsJSON is an array of filter objects; the caption filter is picked out
            // by its FilterID.
            var filters = (object[])new JavaScriptSerializer().DeserializeObject(DependenciesViewModel().ReportFilterAsJSON);

            var captions = (Dictionary<string, object>)filters.Single(f => (string)((Dictionary<string, object>)f)["FilterID"] == "caption");
            // Both dependencies add a caption value, including the one with a null source id, so
            // the count is 2.
            Assert.Equal(2, ((object[])captions["FilterValues"]).Length);
        }

        [Fact]
        public void XmlListsTheFinding()
        {
            var document = new XmlDocument();
            document.LoadXml(Render(ReportOutputFormat.XML));

            // The notification is found by check id under Report/Section; Severity and Line are
            // attributes, and Message is a child element.
            var finding = (XmlElement)document.SelectSingleNode("/Report/Section/Notification[@CheckId='SPC010101']");
            Assert.Equal(KnownMessage, finding.SelectSingleNode("Message").InnerText);
            Assert.Equal("CriticalError", finding.GetAttribute("Severity"));
            Assert.Equal("12", finding.GetAttribute("Line"));
        }

        [Fact]
        public void CsvHasTheFindingAsARow()
        {
            // Rows end with CRLF; empty entries are dropped, so a trailing line break adds no row.
            var lines = Render(ReportOutputFormat.CSV).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            Assert.Equal("\"Section\",\"Severity\",\"CheckId\",\"Name\",\"Message\",\"Package\",\"Location\",\"Line\",\"Value\"", lines[0]);
            // Every field is quoted and inner quotes are doubled, while <, > and & stay as
            // written; Location is Feature1/Code.cs and Line is 12.
            Assert.Contains("\"Analysis Results\",\"CriticalError\",\"SPC010101\",\"Do not run with elevated privileges\",\"RunWithElevatedPrivileges called in <Feature1> & \"\"Code\"\"\",\"Sample.wsp\",\"Feature1/Code.cs\",\"12\",\"\"", lines);
        }
    }
}
