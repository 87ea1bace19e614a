/*
 * Exports a single settings file to HTML with the minimal, full and differential templates, and to
 * DOCX and PDF with the typical template, then parses each result with HtmlAgilityPack, Open XML
 * or PdfPig and checks the title, the analyzer and category headings, the rule rows and the rule
 * property. Export runs an exporter delegate into a file under a new random folder and asserts
 * that it succeeded; ExportHtml loads that file into an HtmlDocument, and ChecksOf reads the check
 * ids of one category's table. No state is shared: each test writes its own file.
 */
using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using HtmlAgilityPack;
using OBNOZO.Engine.ConfigurationCore;
using UglyToad.PdfPig;
using Xunit;

namespace OBNOZO.Tests.Settings
{
    /// <summary>
    /// Exports a settings file that enables only the app rules, disables SPC071012 and gives
    /// SPC071011 a property; the rules come from the visitor assemblies beside OBNOZO.exe.
    /// </summary>
    public class SettingsExportTests
    {
        /// <summary>
        /// Resolved against the test output folder, where the data files are copied.
        /// </summary>
        static readonly string SettingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Settings", "LocalizationRules.xml");

        /// <summary>
        /// Exports into a new folder, which the exporter creates.
        /// </summary>
        static string Export(Func<string, string, SettingsExportTemplate, bool> export, SettingsExportTemplate template, string extension)
        {
            // The random folder keeps runs apart, while the file name stays fixed except for its
            // extension.
            var file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "settings" + extension);
            // Each exporter takes the settings path, the target path and a template, and returns
            // whether it succeeded.
            Assert.True(export(SettingsFile, file, template));
            return file;
        }

        static HtmlDocument ExportHtml(SettingsExportTemplate template)
        {
            var document = new HtmlDocument();
            document.Load(Export(SettingsExporter.ExportToHTML, template, ".html"));
            return document;
        }

        /// <summary>
        /// The check ids of the rule table that follows the category heading.
        /// </summary>
        static string[] ChecksOf(HtmlDocument document, string category)
        {
            // The category is spliced into an XPath string literal, so it must not contain an
            // apostrophe; when no heading matches, table is null and the next line throws.
            var table = document.DocumentNode.SelectSingleNode("//h3[.='" + category + "']/following-sibling::table[1]");
            // Skip(1) drops the header row; the first cell of every other row is the check id.
            return table.Elements("tr").Skip(1).Select(row => row.Element("td").InnerText).ToArray();
        }

        [Fact]
        public void ExportToHTML_Minimal_ListsTheEnabledRulesByAnalyzerAndCategoryWithTheirProperties()
        {
            var document = ExportHtml(SettingsExportTemplate.minimal);

            Assert.Equal("Settings used for the source code analysis with Localization rules", document.DocumentNode.SelectSingleNode("//title").InnerText);
            Assert.Equal(new[] { "OBNOZO.Rules.Apps" }, document.DocumentNode.SelectNodes("//h2").Select(h => h.InnerText));
            // The headings are compared in the order the exporter writes them, not sorted.
            Assert.Equal(new[] { "Localization", "Deployment", "Correctness", "Best Practice", "AppStore Compatibility" }, document.DocumentNode.SelectNodes("//h3").Select(h => h.InnerText));
            // SPC071012 is disabled by the settings.
            Assert.Equal(new[] { "SPC071013", "SPC071011", "SPC071021" }, ChecksOf(document, "Localization"));
            Assert.Equal(new[] { "SPC062152", "SPC062182", "SPC062161", "SPC062191" }, ChecksOf(document, "Deployment"));

            // The second and third cells hold the display name and the severity, and a div in the
            // fourth cell holds the property as "Name = value".
            var row = document.DocumentNode.SelectSingleNode("//tr[td[1]='SPC071011']");
            Assert.Equal(new[] { "Deploy all necessary .resx files for the supported locales", "Information" }, row.Elements("td").Skip(1).Take(2).Select(c => c.InnerText));
            Assert.Equal("ResourceFiles = Resources.fr.resx", row.SelectSingleNode("td[4]/div").InnerText);
            // The minimal template has no Description column.
            Assert.Null(document.DocumentNode.SelectSingleNode("//th[.='Description']"));
            Assert.Contains("border-top: 6px solid #000000", document.DocumentNode.SelectSingleNode("//style").InnerText);
        }

        [Fact]
        public void ExportToHTML_Full_AddsDescriptionsResolutionsAndLinks()
        {
            var document = ExportHtml(SettingsExportTemplate.full);

            Assert.NotNull(document.DocumentNode.SelectSingleNode("//th[.='Description']"));
            // In the full template, the fourth cell of this row holds the description, the
            // resolution text and a link to the rule's page.
            var description = document.DocumentNode.SelectSingleNode("//tr[td[1]='SPC071011']/td[4]");
            Assert.StartsWith("For each supported locale in element", description.InnerText.Trim());
            Assert.Contains("Create the missing .resx file", description.InnerText);
            Assert.Contains(description.Descendants("a"), a => a.GetAttributeValue("href", "").Contains("SPC071011_DeployDefinedResourcesFiles.html"));
            // The template changes the columns, not which rules are listed.
            Assert.Equal(new[] { "SPC071013", "SPC071011", "SPC071021" }, ChecksOf(document, "Localization"));
        }

        [Fact]
        public void ExportToHTML_Differential_ListsOnlyWhatTheSettingsConfigure()
        {
            var document = ExportHtml(SettingsExportTemplate.differential);

            // Only the category of the rule that has a property is listed.
            Assert.Equal(new[] { "Localization" }, document.DocumentNode.SelectNodes("//h3").Select(h => h.InnerText));
            Assert.Equal(new[] { "SPC071011" }, ChecksOf(document, "Localization"));
            Assert.Contains("Differential settings", document.DocumentNode.SelectSingleNode("//p[@class='generated']").InnerText);
        }

        [Fact]
        public void ExportToDOCX_WritesTheSameContentAsWord()
        {
            // Opened read-only, since the document is only inspected.
            using (var document = WordprocessingDocument.Open(Export(SettingsExporter.ExportToDOCX, SettingsExportTemplate.typical, ".docx"), false))
            {
                Assert.Equal("Settings used for the source code analysis with Localization rules", document.PackageProperties.Title);
                var body = document.MainDocumentPart.Document.Body;
                var paragraphs = body.Descendants<Paragraph>().Select(p => p.InnerText).ToList();
                Assert.Contains("OBNOZO.Rules.Apps", paragraphs);
                Assert.Contains("AppStore Compatibility", paragraphs);
                var rows = body.Descendants<TableRow>().Select(r => r.Elements<TableCell>().Select(c => c.InnerText).ToArray()).ToList();
                // xUnit compares the arrays element by element, so the row must hold exactly these
                // four cells in this order.
                Assert.Contains(new[] { "SPC071011", "Deploy all necessary .resx files for the supported locales", "Information", "ResourceFiles = Resources.fr.resx" }, rows);
                Assert.Contains(rows, r => r[0] == "SPC071013");
                Assert.DoesNotContain(rows, r => r[0] == "SPC071012");
            }
        }

        [Fact]
        public void ExportToPDF_WritesTheSameContentAsPdf()
        {
            using (var document = PdfDocument.Open(Export(SettingsExporter.ExportToPDF, SettingsExportTemplate.typical, ".pdf")))
            {
                // The words are joined with spaces, so a phrase such as "AppStore Compatibility"
                // matches only when its words come one after another on the page.
                var text = string.Join(" ", document.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
                foreach (var expected in new[] { "OBNOZO.Rules.Apps", "Localization", "SPC071013", "SPC071011", "ResourceFiles", "Resources.fr.resx", "AppStore Compatibility" })
                    Assert.Contains(expected, text);
                Assert.DoesNotContain("SPC071012", text);
            }
        }
    }
}
