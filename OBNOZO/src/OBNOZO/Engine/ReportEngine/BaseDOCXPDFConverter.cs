/*
 * Builds a word-processing document from report HTML and hands it to a subclass for final
 * rendering. ConvertReport copies the template document, sets its properties, inserts the HTML
 * at the end of its body with the template's styles left as they are, and then walks images,
 * tables, heading paragraphs and hyperlinks to even out their formatting, and replaces a "TOC"
 * marker with a table of contents if one is present. The finished document (an in-memory
 * package) is added to the caller's cache list, and TryUseCache later renders such a cached
 * document again without repeating the conversion. RenderDocument is the only abstract step, so
 * subclasses choose the output bytes while sharing all the layout work.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using System.Reflection;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using OBNOZO.Sdk.Utilities;
using OpenXmlPowerTools;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;

namespace OBNOZO.Engine.ReportEngine
{
    /// <summary>
    /// Shared conversion pipeline for converters whose output comes from a word-processing
    /// document built with the Open XML SDK; derived classes implement only RenderDocument.
    /// </summary>
    public abstract class BaseDOCXPDFConverter : IReportConverter
    {
        #region Events
        
        /// <summary>
        /// Backing delegate for LogMessage, kept private so WriteToLog can check for subscribers
        /// before raising it.
        /// </summary>
        event Action<string> _logger;
        public event Action<string> LogMessage
        {
            add
            {
                _logger += value;
            }

            remove
            {
                _logger -= value;
            }
        }

        /// <summary>
        /// Renders the first document found in the list, ignoring items of other types. Returns
        /// null when the list holds no document, in which case the caller has to run ConvertReport
        /// instead.
        /// </summary>
        public byte[] TryUseCache(List<object> cachedreports)
        {
            var chReport = (cachedreports.FirstOrDefault(r => r is WmlDocument) as WmlDocument);
            if (chReport!=null)
                return RenderDocument(chReport);

            return null;
        }

        /// <summary>
        /// Messages get the prefix "Converter: " and are dropped when nobody has subscribed.
        /// </summary>
        void WriteToLog(string message)
        {
            if (_logger != null)
                _logger.Raise("Converter: " + message);
        }
        #endregion

        /// <summary>
        /// Runs the whole pipeline on every call and adds the resulting document to cache for
        /// TryUseCache. footer becomes the document's Comments property, and the HTML's title and
        /// meta title become Title and Subject.
        /// </summary>
        public byte[] ConvertReport(string header, string footer, string html, ref List<object> cache)
        {
            WriteToLog("Task beginning.");

            // The template's styles, page setup, headers and footers form the base that the report
            // HTML is appended to; GetSourceDocument decides which template is used. The template
            // is copied into memory, so the file it came from is never changed.
            var stream = new MemoryStream();
            using (var source = GetSourceDocument())
                source.CopyTo(stream);
            using (var doc = WordprocessingDocument.Open(stream, true))
            {
                doc.PackageProperties.Title = GetTitleFromHtml(html);
                doc.PackageProperties.Subject = GetSubjectFromHtml(html);
                doc.PackageProperties.Description = footer;
                doc.PackageProperties.Category = "Portable Document Format";

                // The default font (Calibri, 8.5 points) and the Heading 1 to 5 styles come from
                // the template's styles part; inserting the HTML adds no styles and changes none,
                // so the headings keep the template's look without being saved and restored.
                var body = doc.MainDocumentPart.Document.Body;
                var section = body.Elements<SectionProperties>().LastOrDefault();

                WriteToLog("Inserting Html..." + html.Length + EncodedStringLoader.DecryptString(2070527665));
                // The content goes after whatever the template's body already holds.
                new HtmlToOpenXmlConverter(doc.MainDocumentPart).Convert(html, body, UsableWidth(section) / 20);

                WriteToLog("Clearing Format...");
                #region Clears Formating

                // Images wider than 160 points whose paragraph sits directly in a table cell are
                // scaled to the cell width minus 10, and their height is scaled by the same factor to
                // keep the aspect ratio. Example: a cell width of 200 and a 400 x 300 image give newW
                // 190, factor 0.475 and height 142.5. An image between 160 points and the cell width
                // is enlarged the same way, so width 170 in a 300-wide cell becomes 290.
                foreach (var extent in body.Descendants<DW.Extent>().ToList())
                {
                    // The image's run sits in a paragraph, so the paragraph's parent is the cell
                    // when the image is inside a table.
                    var container = extent.Ancestors<Paragraph>().FirstOrDefault()?.Parent;
                    var widthInPoints = extent.Cx.Value / 12700.0;
                    if (widthInPoints > 160 && container is TableCell)
                    {
                        var c = container as TableCell;
                        var newW = CellWidth(c) - 10;
                        var factor = newW / widthInPoints;
                        var extents = extent.Parent.Descendants<A.Extents>().First();
                        extent.Cx = extents.Cx = (long)(extent.Cx * factor);
                        extent.Cy = extents.Cy = (long)(extent.Cy * factor);
                    }
                }

                // Headers and footers are parts of their own, so the tables met here are all in
                // the body and the template's header and footer tables keep their formatting.
                // Tables nested in a cell get their own style, top alignment and no left padding.
                // All other tables get the top-level style and 3/3/2/2 point padding.
                foreach (Table table in body.Descendants<Table>().ToList())
                {
                    var properties = table.GetFirstChild<TableProperties>();
                    if (table.Parent is TableCell)
                    {
                        properties.TableStyle = new TableStyle { Val = EncodedStringLoader.DecryptString(2070482688) };
                        foreach (var c in table.Elements<TableRow>().SelectMany(row => row.Elements<TableCell>()))
                        {
                            c.TableCellProperties.TableCellVerticalAlignment = new TableCellVerticalAlignment { Val = TableVerticalAlignmentValues.Top };
                            SetCellPadding(c, 0, 3, 2, 2);
                        }
                        // Nested tables skip the top-level padding loop below.
                        continue;
                    }

                    else
                    {
                        properties.TableStyle = new TableStyle { Val = EncodedStringLoader.DecryptString(2070527821) };
                    }

                    foreach (var c in table.Elements<TableRow>().SelectMany(row => row.Elements<TableCell>()))
                    {
                        SetCellPadding(c, 3, 3, 2, 2);
                    }
                }

                // Resetting a heading paragraph clears its direct paragraph and run formatting,
                // and the heading's style is assigned again right after the reset, leaving only the
                // style's own formatting.
                foreach (Paragraph par in body.Descendants<Paragraph>().ToList())
                {
                    var styleId = par.ParagraphProperties?.ParagraphStyleId?.Val?.Value;
                    if (styleId == "Heading1" || styleId == "Heading2" || styleId == "Heading3" || styleId == "Heading4" || styleId == "Heading5")
                    {
                        ResetParagraphFormating(par);
                        par.ParagraphProperties = new ParagraphProperties(new ParagraphStyleId { Val = styleId });
                    }
                }

                // For every hyperlink, all runs in the whole paragraph that holds it lose their
                // direct font formatting and take the Hyperlink character style, so plain text in
                // that paragraph is restyled too.
                foreach (Hyperlink hyperlink in body.Descendants<Hyperlink>().ToList())
                {
                    foreach (var n in hyperlink.Ancestors<Paragraph>().First().Descendants<Run>())
                    {
                        n.RunProperties = new RunProperties(new RunStyle { Val = "Hyperlink" });
                    }
                }

                #endregion

                WriteToLog("Setting TOC");
                bool containsTOC = false;
                {
                    // Only a run whose whole text is "TOC" in any letter case counts. The first
                    // match is removed and the loop stops at once, so the run collection is not
                    // enumerated after the removal.
                    Paragraph tocParagraph = null;
                    foreach (Run run in body.Descendants<Run>())
                        if (run.InnerText.Equals("TOC", StringComparison.InvariantCultureIgnoreCase))
                        {
                            containsTOC = true;
                            tocParagraph = run.Ancestors<Paragraph>().First();
                            run.Remove();
                            break;
                        }

                    if (containsTOC)
                    {
                        // The switches select outline levels 1 to 3, make entries hyperlinks, hide
                        // page numbers in web view, and use the paragraphs' outline levels. The
                        // field's result lists the headings; the field is marked dirty, so a word
                        // processor updates it, page numbers included, when it opens the document.
                        InsertTableOfContents(body, tocParagraph, "\\o \"1-3\" \\h \\z \\u");
                    }
                    WriteToLog("Done.");
                }
            }

            var document = new WmlDocument(stream.ToArray());
            // The document is cached before rendering, so it stays in the list even if
            // RenderDocument throws.
            cache.Add(document);

            return RenderDocument(document);
        }

        /// <summary>
        /// Page width less the left and right margins, in twentieths of a point; an A4 page with
        /// 2 cm margins where the template sets none.
        /// </summary>
        internal static double UsableWidth(SectionProperties section)
        {
            var size = section?.GetFirstChild<PageSize>();
            var margin = section?.GetFirstChild<PageMargin>();
            return (size?.Width?.Value ?? 11906) - (margin?.Left?.Value ?? 1134) - (margin?.Right?.Value ?? 1134);
        }

        /// <summary>
        /// The cell's width in points, from its width property in twentieths of a point.
        /// </summary>
        internal static double CellWidth(TableCell cell)
        {
            return double.Parse(cell.TableCellProperties?.TableCellWidth?.Width?.Value ?? "0") / 20;
        }

        static void SetCellPadding(TableCell cell, int left, int right, int top, int bottom)
        {
            cell.TableCellProperties.TableCellMargin = new TableCellMargin(
                new TopMargin { Width = (top * 20).ToString(), Type = TableWidthUnitValues.Dxa },
                new LeftMargin { Width = (left * 20).ToString(), Type = TableWidthUnitValues.Dxa },
                new BottomMargin { Width = (bottom * 20).ToString(), Type = TableWidthUnitValues.Dxa },
                new RightMargin { Width = (right * 20).ToString(), Type = TableWidthUnitValues.Dxa });
        }

        /// <summary>
        /// Puts a TOC field with the given switches at the start of the paragraph. Its result holds
        /// one paragraph per heading of levels 1 to 3, in the TOC1 to TOC3 styles, and ends in the
        /// last of them.
        /// </summary>
        static void InsertTableOfContents(Body body, Paragraph paragraph, string switches)
        {
            var entries = body.Descendants<Paragraph>()
                .Select(p => new { Style = p.ParagraphProperties?.ParagraphStyleId?.Val?.Value, Text = p.InnerText })
                .Where(p => p.Style == "Heading1" || p.Style == "Heading2" || p.Style == "Heading3")
                .ToList();
            var index = paragraph.ParagraphProperties != null ? 1 : 0;
            paragraph.InsertAt(new Run(new FieldChar { FieldCharType = FieldCharValues.Begin, Dirty = true }), index);
            paragraph.InsertAt(new Run(new FieldCode(" TOC " + switches + " ") { Space = SpaceProcessingModeValues.Preserve }), index + 1);
            paragraph.InsertAt(new Run(new FieldChar { FieldCharType = FieldCharValues.Separate }), index + 2);
            var last = paragraph;
            foreach (var entry in entries)
            {
                var entryParagraph = new Paragraph(new ParagraphProperties(new ParagraphStyleId { Val = "TOC" + entry.Style.Substring(7) }), new Run(new DocumentFormat.OpenXml.Wordprocessing.Text(entry.Text)));
                last = last.InsertAfterSelf(entryParagraph);
            }
            last.Append(new Run(new FieldChar { FieldCharType = FieldCharValues.End }));
        }

        /// <summary>
        /// Looks for the template first in an application folder under the user's local application
        /// data, then next to this assembly, and finally falls back to the copy embedded in the
        /// assembly. A user-supplied template therefore overrides the shipped one.
        /// </summary>
        private Stream GetSourceDocument()
        {
            var filename = "Template1.docx";
            var filepath = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "OBNOZO"), filename);
            if (LongFilenameHelper.FileExists(filepath))
            {
                return File.OpenRead(filepath);
            }
            var basepath = Path.Combine(this.GetBasePath(), filename);
            if (LongFilenameHelper.FileExists(basepath))
            {
                return File.OpenRead(basepath);
            }
            string path = "OBNOZO.Engine.ReportEngine." + filename;
            return Assembly.GetExecutingAssembly().GetManifestResourceStream(path);
        }

        /// <summary>
        /// Clears the paragraph formatting and each run's direct font formatting. The paragraph's
        /// style is reset as a side effect, and ConvertReport assigns it again.
        /// </summary>
        void ResetParagraphFormating(Paragraph para)
        {
            para.ParagraphProperties = null;
            foreach (var n in para.Elements<Run>())
                n.RunProperties = null;
        }

        /// <summary>
        /// CodeBase is a file URI, and UriBuilder.Path keeps escapes such as %20, so it is
        /// unescaped before the directory is taken.
        /// </summary>
        string GetBasePath()
        {
            var uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
            return Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path));
        }
        #region Converter specific
        /// <summary>
        /// Returns the text of the first &lt;title&gt; element. The match is case-sensitive and "."
        /// does not cross line breaks, so an uppercase tag or a title spanning lines falls back to
        /// the default; so does any exception, such as on null input.
        /// </summary>
        string GetTitleFromHtml(string html)
        {
            try
            {
                Match m = Regex.Match(html, "<title>(.*?)</title>");
                if (m.Success)
                {
                    return m.Groups[1].Value;
                }
            }
            catch
            {
            }
            return "Project Analysis";
        }

        /// <summary>
        /// Takes the quoted value of the first attribute ending in "itle" inside a meta tag, in any
        /// letter case; for &lt;meta name="x" title="Code Rules"&gt; it returns "Code Rules". With
        /// no match, or on an exception, the default subject is used.
        /// </summary>
        string GetSubjectFromHtml(string html)
        {
            try
            {
                Match m = Regex.Match(html, "\\<meta[^\\<\\>]*itle=\"(.*?)\"[^\\<\\>]*>", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                if (m.Success)
                {
                    return m.Groups[1].Value;
                }
            }
            catch
            {
            }
            return "Static Program Code Analysis Framework";
        }


        /// <summary>
        /// Produces the output bytes for a finished document; it is called both for fresh
        /// conversions and for cached documents in TryUseCache.
        /// </summary>
        internal abstract byte[] RenderDocument(WmlDocument doc);
        #endregion
    }
}
