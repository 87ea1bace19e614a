/*
 * Builds a word-processing document from report HTML and hands it to a subclass for final
 * rendering. ConvertReport loads a template document, reads the settings of the four main heading
 * styles, inserts the HTML at the end, and then writes those styles back. It then walks shapes,
 * tables, paragraphs and hyperlink fields to even out their formatting, and replaces a "TOC"
 * marker with a table of contents if one is present. The finished Document is added to the
 * caller's cache list, and TryUseCache later renders such a cached Document again without
 * repeating the conversion. RenderDocument is the only abstract step, so subclasses choose the
 * output bytes while sharing all the layout work.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using System.Reflection;
using Aspose.Words;
using Aspose.Words.Drawing;
using Aspose.Words.Reporting;
using Aspose.Words.Fonts;
using Aspose.Words.Tables;
using Aspose.Words.Fields;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Engine.ReportEngine
{
    /// <summary>
    /// Shared conversion pipeline for converters whose output comes from an Aspose.Words Document;
    /// derived classes implement only RenderDocument.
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
        /// Renders the first Document found in the list, ignoring items of other types. Returns
        /// null when the list holds no Document, in which case the caller has to run ConvertReport
        /// instead.
        /// </summary>
        public byte[] TryUseCache(List<object> cachedreports)
        {
            var chReport = (cachedreports.FirstOrDefault(r => r is Document) as Document);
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
        /// Runs the whole pipeline on every call and adds the resulting Document to cache for
        /// TryUseCache. footer becomes the document's Comments property, and the HTML's title and
        /// meta title become Title and Subject.
        /// </summary>
        public byte[] ConvertReport(string header, string footer, string html, ref List<object> cache)
        {
            WriteToLog("Task beginning.");

            // The license is applied on every conversion, before any Document is created, from a
            // resource embedded in this assembly.
            var bli = new License();
            using (var zajson = Assembly
                .GetExecutingAssembly()
                .GetManifestResourceStream("OBNOZO.Engine.ReportEngine.licence_2200chars_21123.xml"))
                bli.SetLicense(zajson);

            // The template's styles, headers and footers form the base that the report HTML is
            // appended to; GetSourceDocument decides which template is used.
            var doc = new Document(GetSourceDocument());
            
            doc.BuiltInDocumentProperties.Title = GetTitleFromHtml(html);
            doc.BuiltInDocumentProperties.Subject = GetSubjectFromHtml(html);
            doc.BuiltInDocumentProperties.Comments = footer;
            doc.BuiltInDocumentProperties.Category = "Portable Document Format";

            // DefaultFontName is static, so it affects every document rendered in the process, not
            // only this one. The builder's own font is set separately for the text it inserts.
            FontSettings.DefaultFontName = "Calibri";
            var builder = new DocumentBuilder(doc);
            builder.Font.Size = 8.5f;
            builder.Font.Name = "Calibri";

            var currentsection = builder.CurrentSection;
            

            #region Caches styles
            // Heading 1 to 4 settings are captured before InsertHtml because importing HTML can
            // change these built-in styles. The block after the insertion writes the same values
            // back so headings keep the template's look. Heading 5 is not captured.
            var header1Size = doc.Styles[StyleIdentifier.Heading1].Font.Size;
            var header1bold = doc.Styles[StyleIdentifier.Heading1].Font.Bold;
            var header1Spacing = doc.Styles[StyleIdentifier.Heading1].Font.Spacing;
            var header1Space1 = doc.Styles[StyleIdentifier.Heading1].ParagraphFormat.SpaceAfter;
            var header1Space2 = doc.Styles[StyleIdentifier.Heading1].ParagraphFormat.SpaceBefore;

            var header2Size = doc.Styles[StyleIdentifier.Heading2].Font.Size;
            var header2bold = doc.Styles[StyleIdentifier.Heading2].Font.Bold;
            var header2Spacing = doc.Styles[StyleIdentifier.Heading2].Font.Spacing;
            var header2Space1 = doc.Styles[StyleIdentifier.Heading2].ParagraphFormat.SpaceAfter;
            var header2Space2 = doc.Styles[StyleIdentifier.Heading2].ParagraphFormat.SpaceBefore;

            var header3Size = doc.Styles[StyleIdentifier.Heading3].Font.Size;
            var header3bold = doc.Styles[StyleIdentifier.Heading3].Font.Bold;
            var header3Spacing = doc.Styles[StyleIdentifier.Heading3].Font.Spacing;
            var header3Space1 = doc.Styles[StyleIdentifier.Heading3].ParagraphFormat.SpaceAfter;
            var header3Space2 = doc.Styles[StyleIdentifier.Heading3].ParagraphFormat.SpaceBefore;

            var header4Size = doc.Styles[StyleIdentifier.Heading4].Font.Size;
            var header4bold = doc.Styles[StyleIdentifier.Heading4].Font.Bold;
            var header4Spacing = doc.Styles[StyleIdentifier.Heading4].Font.Spacing;
            var header4Space1 = doc.Styles[StyleIdentifier.Heading4].ParagraphFormat.SpaceAfter;
            var header4Space2 = doc.Styles[StyleIdentifier.Heading4].ParagraphFormat.SpaceBefore;
            #endregion

            WriteToLog("Inserting Html..." + html.Length + EncodedStringLoader.DecryptString(2070527665));
            // Moving to the end keeps the template's existing content ahead of the report.
            builder.MoveToDocumentEnd();
            builder.InsertHtml(html); //Inserts content to the document

            WriteToLog("Restoring Styles");
            #region Restoring Styles
            // Must run after InsertHtml; running it earlier would let the styles brought in by the
            // imported HTML win.
            doc.Styles[StyleIdentifier.Heading1].Font.Size = header1Size;
            doc.Styles[StyleIdentifier.Heading1].Font.Bold = header1bold;
            doc.Styles[StyleIdentifier.Heading1].Font.Spacing = header1Spacing;
            doc.Styles[StyleIdentifier.Heading1].ParagraphFormat.SpaceAfter = header1Space1;
            doc.Styles[StyleIdentifier.Heading1].ParagraphFormat.SpaceBefore = header1Space2;

            doc.Styles[StyleIdentifier.Heading2].Font.Size = header2Size;
            doc.Styles[StyleIdentifier.Heading2].Font.Bold = header2bold;
            doc.Styles[StyleIdentifier.Heading2].Font.Spacing = header2Spacing;
            doc.Styles[StyleIdentifier.Heading2].ParagraphFormat.SpaceAfter = header2Space1;
            doc.Styles[StyleIdentifier.Heading2].ParagraphFormat.SpaceBefore = header2Space2;

            doc.Styles[StyleIdentifier.Heading3].Font.Size = header3Size;
            doc.Styles[StyleIdentifier.Heading3].Font.Bold = header3bold;
            doc.Styles[StyleIdentifier.Heading3].Font.Spacing = header3Spacing;
            doc.Styles[StyleIdentifier.Heading3].ParagraphFormat.SpaceAfter = header3Space1;
            doc.Styles[StyleIdentifier.Heading3].ParagraphFormat.SpaceBefore = header3Space2;

            doc.Styles[StyleIdentifier.Heading4].Font.Size = header4Size;
            doc.Styles[StyleIdentifier.Heading4].Font.Bold = header4bold;
            doc.Styles[StyleIdentifier.Heading4].Font.Spacing = header4Spacing;
            doc.Styles[StyleIdentifier.Heading4].ParagraphFormat.SpaceAfter = header4Space1;
            doc.Styles[StyleIdentifier.Heading4].ParagraphFormat.SpaceBefore = header4Space2;
            #endregion


            WriteToLog("Clearing Format...");
            #region Clears Formating

            // Images wider than 160 points whose paragraph sits directly in a table cell are
            // scaled to the cell width minus 10, and their height is scaled by the same factor to
            // keep the aspect ratio. Example: a cell width of 200 and a 400 x 300 image give newW
            // 190, factor 0.475 and height 142.5. An image between 160 points and the cell width
            // is enlarged the same way, so width 170 in a 300-wide cell becomes 290.
            foreach (Shape shape in doc.GetChildNodes(NodeType.Shape, true))
            {
                if (shape.ShapeType == ShapeType.Image)
                {
                    // The image's parent is a paragraph, so the grandparent is the cell when the
                    // image is inside a table.
                    var container = shape.ParentNode.ParentNode;
                    if (shape.Width > 160 && container is Cell)
                    {
                        var c = container as Cell;
                        var i1 = shape.Width;
                        var newW = c.CellFormat.Width - 10;
                        var factor = newW / i1;
                        var newH = shape.Height * factor;
                        shape.Width = newW;
                        shape.Height = newH;
                    }
                }
            }

            // Tables whose direct parent is a header or footer keep the template's formatting.
            // Tables nested in a cell get their own style, top alignment and no left padding. All
            // other tables get the top-level style and 3/3/2/2 point padding.
            foreach (Aspose.Words.Tables.Table table in doc.GetChildNodes(NodeType.Table, true))
            {
                if (table.ParentNode is HeaderFooter)
                {
                    continue;
                }
                if (table.ParentNode is Cell)
                {
                    table.StyleName = EncodedStringLoader.DecryptString(2070482688);
                    foreach (var row in table.Rows)
                    {
                        foreach (Cell c in ((Aspose.Words.Tables.Row)row).Cells)
                        {
                            c.CellFormat.VerticalAlignment = CellVerticalAlignment.Top;
                            c.CellFormat.LeftPadding = 0;
                            c.CellFormat.RightPadding = 3;
                            c.CellFormat.TopPadding = 2;
                            c.CellFormat.BottomPadding = 2;
                        }
                    }
                    // Nested tables skip the top-level padding loop below.
                    continue;
                }

                else
                {
                    table.StyleName = EncodedStringLoader.DecryptString(2070527821);
                }

                foreach (var row in table.Rows)
                {
                    foreach (Cell c in ((Aspose.Words.Tables.Row)row).Cells)
                    {
                        c.CellFormat.LeftPadding = 3;
                        c.CellFormat.RightPadding = 3;
                        c.CellFormat.TopPadding = 2;
                        c.CellFormat.BottomPadding = 2;
                    }
                }
            }

            // ClearFormatting on a paragraph also resets its style to Normal, so each heading's
            // identifier is assigned again right after the reset, leaving only the style's own
            // formatting. Because the identifier comes back unchanged, at most one of the five
            // checks matches per paragraph.
            foreach (Paragraph par in doc.GetChildNodes(NodeType.Paragraph, true))
            {
                if (par.ParagraphFormat.StyleIdentifier == StyleIdentifier.Heading1)
                {
                    ResetParagraphFormating(par);
                    par.ParagraphFormat.StyleIdentifier = StyleIdentifier.Heading1;
                }

                if (par.ParagraphFormat.StyleIdentifier == StyleIdentifier.Heading2)
                {
                    ResetParagraphFormating(par);
                    par.ParagraphFormat.StyleIdentifier = StyleIdentifier.Heading2;
                }

                if (par.ParagraphFormat.StyleIdentifier == StyleIdentifier.Heading3)
                {
                    ResetParagraphFormating(par);
                    par.ParagraphFormat.StyleIdentifier = StyleIdentifier.Heading3;
                }

                if (par.ParagraphFormat.StyleIdentifier == StyleIdentifier.Heading4)
                {
                    ResetParagraphFormating(par);
                    par.ParagraphFormat.StyleIdentifier =   StyleIdentifier.Heading4;
                }

                if (par.ParagraphFormat.StyleIdentifier == StyleIdentifier.Heading5)
                {
                    ResetParagraphFormating(par);
                    par.ParagraphFormat.StyleIdentifier = StyleIdentifier.Heading5;
                }
            }

            // For every hyperlink field, all runs in the whole paragraph that holds the field
            // start lose their direct font formatting and take the Hyperlink character style, so
            // plain text in that paragraph is restyled too.
            foreach (FieldStart fieldStart in doc.SelectNodes("//FieldStart"))
            {
                if (fieldStart.FieldType.Equals(FieldType.FieldHyperlink))
                {
                    foreach (var n in fieldStart.ParentParagraph.ChildNodes)
                    {
                        if (n is Run)
                        {
                            (n as Run).Font.ClearFormatting();
                            (n as Run).Font.StyleIdentifier = StyleIdentifier.Hyperlink;
                        }
                    }
                }
            }

            #endregion

            WriteToLog("Setting TOC");
            bool containsTOC = false;
            {
                // Only the first section is searched, and only a run whose whole text is "TOC" in
                // any letter case counts. The first match is removed and the loop stops at once,
                // so the run collection is not enumerated after the removal.
                foreach (Run run in doc.FirstSection.GetChildNodes(NodeType.Run, true))
                    if (run.GetText().Equals("TOC", StringComparison.InvariantCultureIgnoreCase))
                    {
                        containsTOC = true;
                        builder.MoveTo(run.ParentParagraph);
                        run.Remove();
                        break;
                    }

                if (containsTOC)
                {
                    // The switches select outline levels 1 to 3, make entries hyperlinks, hide
                    // page numbers in web view, and use the paragraphs' outline levels.
                    // UpdateFields fills in the entries; without it the field would stay empty
                    // until updated in a word processor.
                    builder.InsertTableOfContents("\\o \"1-3\" \\h \\z \\u");
                    doc.UpdateFields();
                }
                WriteToLog("Done.");
                // The Document is cached before rendering, so it stays in the list even if
                // RenderDocument throws.
                cache.Add(doc);


                return RenderDocument(doc);
            }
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
            para.ParagraphFormat.ClearFormatting();
            foreach (var n in para.Runs)
                if (n is Run)
                    (n as Run).Font.ClearFormatting();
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
        /// Produces the output bytes for a finished Document; it is called both for fresh
        /// conversions and for cached Documents in TryUseCache.
        /// </summary>
        internal abstract byte[] RenderDocument(Document doc);
        #endregion
    }
}
