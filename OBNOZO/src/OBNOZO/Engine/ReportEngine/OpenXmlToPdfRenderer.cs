/*
 * Lays out a word-processing document as PDF pages with MigraDoc and PDFsharp. The document's
 * paragraph and character styles (fonts, sizes, colours, spacing), page setup, default header and
 * footer, paragraphs, runs, hyperlinks, images, page-number fields and tables (columns from the
 * table grid, borders from the table style, cell padding, shading and spans) are carried over;
 * field codes are left out and their results are shown. A table nested in a cell is written as one
 * line per row, since MigraDoc cells hold no tables. Fonts are resolved by PDFsharp: the system's
 * fonts under Windows, and elsewhere the fallback font resolver that the PDFsharp package ships.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.Rendering;
using PdfSharp.Fonts;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using MDColor = MigraDoc.DocumentObjectModel.Color;
using Text = DocumentFormat.OpenXml.Wordprocessing.Text;
using Underline = DocumentFormat.OpenXml.Wordprocessing.Underline;
using MDDocument = MigraDoc.DocumentObjectModel.Document;
using MDParagraph = MigraDoc.DocumentObjectModel.Paragraph;
using MDStyle = MigraDoc.DocumentObjectModel.Style;
using MDTable = MigraDoc.DocumentObjectModel.Tables.Table;

namespace OBNOZO.Engine.ReportEngine
{
    /// <summary>
    /// Renders an open word-processing document to PDF bytes.
    /// </summary>
    internal class OpenXmlToPdfRenderer
    {
        /// <summary>
        /// PDFsharp takes its font resolvers once per process, before the first font is used.
        /// </summary>
        static OpenXmlToPdfRenderer()
        {
            // Resolvers are set only when neither is already set, so a font resolver installed
            // elsewhere before this class is first used stays in place.
            if (GlobalFontSettings.FontResolver == null && GlobalFontSettings.FallbackFontResolver == null)
            {
                GlobalFontSettings.UseWindowsFontsUnderWindows = true;
                GlobalFontSettings.FallbackFontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
            }
        }

        /// <summary>
        /// The MigraDoc document being built by the current Render call; the style lookups in
        /// AddParagraph and AddRun check it for names added by AddStyles.
        /// </summary>
        MDDocument output;
        /// <summary>
        /// The package part whose relationships resolve ids: hyperlink targets in AddInlines and
        /// image parts in AddImage. Render points it at the header part, then the footer part, then
        /// the main part, before converting each one's content.
        /// </summary>
        OpenXmlPart part;
        /// <summary>
        /// The document's style definitions, or null when the package has no style part. AddStyles
        /// reads them, and AddTable reads them to find a table style's borders.
        /// </summary>
        DocumentFormat.OpenXml.Wordprocessing.Styles styles;

        /// <summary>
        /// Builds a fresh MigraDoc document on every call, so one instance can render several
        /// documents in turn but not two at once, since the fields are shared.
        /// </summary>
        public byte[] Render(WordprocessingDocument document)
        {
            var mainPart = document.MainDocumentPart;
            output = new MDDocument();
            // MigraDoc's info fields are strings, so missing package properties become empty text.
            output.Info.Title = document.PackageProperties.Title ?? string.Empty;
            output.Info.Subject = document.PackageProperties.Subject ?? string.Empty;
            styles = mainPart.StyleDefinitionsPart?.Styles;
            // Styles must exist before any content is added, because AddParagraph and AddRun only
            // assign a style name that is already in output.Styles.
            AddStyles();

            var body = mainPart.Document.Body;
            // The body's last section properties set the page size, margins, header and footer for
            // the single MigraDoc section; any earlier sections fold into it.
            var sectionProperties = body.Elements<SectionProperties>().LastOrDefault();
            var section = output.AddSection();
            SetPageSetup(section.PageSetup, sectionProperties);
            // Only the default header is used: one with no type or with type default. First-page
            // and even-page headers are skipped.
            var headerReference = sectionProperties?.Elements<HeaderReference>().FirstOrDefault(r => r.Type == null || r.Type.Value == HeaderFooterValues.Default);
            if (headerReference != null)
            {
                // Switches the shared part before the header's blocks are added, so images and
                // links in the header resolve against the header part's own relationships.
                part = mainPart.GetPartById(headerReference.Id);
                foreach (var block in part.RootElement.ChildElements)
                    AddBlock(block, section.Headers.Primary.AddParagraph, section.Headers.Primary.AddTable);
            }
            var footerReference = sectionProperties?.Elements<FooterReference>().FirstOrDefault(r => r.Type == null || r.Type.Value == HeaderFooterValues.Default);
            if (footerReference != null)
            {
                part = mainPart.GetPartById(footerReference.Id);
                foreach (var block in part.RootElement.ChildElements)
                    AddBlock(block, section.Footers.Primary.AddParagraph, section.Footers.Primary.AddTable);
            }
            // Restores the main part before the body is converted; without this, body relationship
            // ids would be looked up in the footer or header part.
            part = mainPart;
            foreach (var block in body.ChildElements)
                AddBlock(block, section.AddParagraph, section.AddTable);

            var renderer = new PdfDocumentRenderer { Document = output };
            // Layout happens here; the PDF document only exists after RenderDocument has run.
            renderer.RenderDocument();
            using (var stream = new MemoryStream())
            {
                renderer.PdfDocument.Save(stream);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Gives the MigraDoc document a style for each paragraph and character style, named by
        /// its style id, with the style's own font and spacing; the document defaults go to Normal.
        /// </summary>
        void AddStyles()
        {
            // With no style part, MigraDoc's built-in Normal style is left as it is and no
            // document styles are added.
            if (styles == null)
                return;
            var defaults = styles.DocDefaults;
            // Document-wide run and paragraph defaults go onto Normal first, so that styles added
            // later inherit them through Normal.
            ApplyFont(output.Styles[StyleNames.Normal].Font, defaults?.RunPropertiesDefault?.RunPropertiesBaseStyle);
            ApplyParagraphFormat(output.Styles[StyleNames.Normal].ParagraphFormat, defaults?.ParagraphPropertiesDefault?.ParagraphPropertiesBaseStyle);
            foreach (var style in styles.Elements<DocumentFormat.OpenXml.Wordprocessing.Style>())
            {
                var id = style.StyleId?.Value;
                // MigraDoc has its own default character style, which a document's cannot replace.
                if (id == null || style.Type == null || (style.Type.Value != StyleValues.Paragraph && style.Type.Value != StyleValues.Character) || (style.Type.Value == StyleValues.Character && style.Default?.Value == true))
                    continue;
                // An id that MigraDoc already has, such as Normal, is updated in place. New
                // character styles are based on DefaultParagraphFont and new paragraph styles on
                // Normal, so only each style's own properties are layered on top of those.
                var target = output.Styles[id] ?? output.Styles.AddStyle(id, style.Type.Value == StyleValues.Character ? StyleNames.DefaultParagraphFont : StyleNames.Normal);
                ApplyFont(target.Font, style.StyleRunProperties);
                ApplyParagraphFormat(target.ParagraphFormat, style.StyleParagraphProperties);
            }
        }

        /// <summary>
        /// Sets only the font properties that the element actually carries, leaving the rest
        /// inherited from the style. It works for run properties, style run properties and the
        /// document's run defaults alike.
        /// </summary>
        static void ApplyFont(MigraDoc.DocumentObjectModel.Font font, OpenXmlElement properties)
        {
            if (properties == null)
                return;
            var fonts = properties.GetFirstChild<RunFonts>();
            // Only the ASCII font slot is used; the East Asian and complex-script font names are
            // ignored.
            if (fonts?.Ascii != null)
                font.Name = fonts.Ascii.Value;
            var bold = properties.GetFirstChild<Bold>();
            // A bold element with no value means on; for example, an explicit false value turns
            // off bold inherited from a style.
            if (bold != null)
                font.Bold = bold.Val == null || bold.Val.Value;
            var italic = properties.GetFirstChild<Italic>();
            if (italic != null)
                font.Italic = italic.Val == null || italic.Val.Value;
            var underline = properties.GetFirstChild<Underline>();
            if (underline != null)
                font.Underline = underline.Val == null || underline.Val.Value != UnderlineValues.None ? MigraDoc.DocumentObjectModel.Underline.Single : MigraDoc.DocumentObjectModel.Underline.None;
            var color = ParseColor(properties.GetFirstChild<DocumentFormat.OpenXml.Wordprocessing.Color>()?.Val?.Value);
            if (color != null)
                font.Color = color.Value;
            var size = properties.GetFirstChild<FontSize>();
            // Sizes are in half-points: a value of 24 gives 12 pt.
            if (size?.Val != null)
                font.Size = double.Parse(size.Val.Value, CultureInfo.InvariantCulture) / 2;
            var position = properties.GetFirstChild<VerticalTextAlignment>();
            if (position?.Val != null)
            {
                // Both flags are written, so a baseline value clears a superscript or subscript
                // inherited from the style.
                font.Superscript = position.Val.Value == VerticalPositionValues.Superscript;
                font.Subscript = position.Val.Value == VerticalPositionValues.Subscript;
            }
        }

        /// <summary>
        /// Like ApplyFont, sets only what the element carries, so a paragraph's direct properties
        /// override its style's.
        /// </summary>
        static void ApplyParagraphFormat(ParagraphFormat format, OpenXmlElement properties)
        {
            if (properties == null)
                return;
            var spacing = properties.GetFirstChild<SpacingBetweenLines>();
            // Spacing is in twentieths of a point: a value of 240 gives 12 pt.
            if (spacing?.Before != null)
                format.SpaceBefore = Unit.FromPoint(double.Parse(spacing.Before.Value) / 20);
            if (spacing?.After != null)
                format.SpaceAfter = Unit.FromPoint(double.Parse(spacing.After.Value) / 20);
            var indentation = properties.GetFirstChild<Indentation>();
            if (indentation?.Left != null)
                format.LeftIndent = Unit.FromPoint(double.Parse(indentation.Left.Value) / 20);
            var justification = properties.GetFirstChild<Justification>();
            if (justification?.Val != null)
            {
                var value = justification.Val.Value;
                // Centre maps to centre, right or end to right, and both to justify; every other
                // value, such as left, start or distribute, falls back to left.
                format.Alignment = value == JustificationValues.Center ? ParagraphAlignment.Center : value == JustificationValues.Right || value == JustificationValues.End ? ParagraphAlignment.Right : value == JustificationValues.Both ? ParagraphAlignment.Justify : ParagraphAlignment.Left;
            }
            // These flags are only ever switched on; the element's presence is taken as true
            // whatever its value attribute says.
            if (properties.GetFirstChild<KeepNext>() != null)
                format.KeepWithNext = true;
            if (properties.GetFirstChild<PageBreakBefore>() != null)
                format.PageBreakBefore = true;
            var bottomBorder = properties.GetFirstChild<ParagraphBorders>()?.GetFirstChild<BottomBorder>();
            if (bottomBorder != null)
            {
                // Border size is in eighths of a point, with 4 (0.5 pt) when absent. A colour that
                // ParseColor cannot read, such as auto, gives black.
                format.Borders.Bottom.Width = Unit.FromPoint((bottomBorder.Size?.Value ?? 4) / 8.0);
                format.Borders.Bottom.Color = ParseColor(bottomBorder.Color?.Value) ?? Colors.Black;
            }
        }

        /// <summary>
        /// Page size and margins are in twentieths of a point; for example, a width of 11906 gives
        /// 595.3 pt.
        /// </summary>
        static void SetPageSetup(PageSetup setup, SectionProperties properties)
        {
            var size = properties?.GetFirstChild<PageSize>();
            // Without a full page size, MigraDoc's default page size is kept.
            if (size?.Width != null && size.Height != null)
            {
                setup.PageWidth = Unit.FromPoint(size.Width.Value / 20.0);
                setup.PageHeight = Unit.FromPoint(size.Height.Value / 20.0);
            }
            var margin = properties?.GetFirstChild<PageMargin>();
            if (margin == null)
                return;
            // Top and bottom margins are taken by magnitude, so a negative value gives the same
            // margin as its positive.
            setup.TopMargin = Unit.FromPoint(Math.Abs(margin.Top?.Value ?? 1134) / 20.0);
            setup.BottomMargin = Unit.FromPoint(Math.Abs(margin.Bottom?.Value ?? 1134) / 20.0);
            setup.LeftMargin = Unit.FromPoint((margin.Left?.Value ?? 1134) / 20.0);
            setup.RightMargin = Unit.FromPoint((margin.Right?.Value ?? 1134) / 20.0);
            setup.HeaderDistance = Unit.FromPoint((margin.Header?.Value ?? 567) / 20.0);
            setup.FooterDistance = Unit.FromPoint((margin.Footer?.Value ?? 567) / 20.0);
        }

        /// <summary>
        /// Adds a paragraph or a table through the container's add methods; other block elements
        /// (section properties, bookmarks between blocks) give nothing.
        /// </summary>
        void AddBlock(OpenXmlElement block, Func<MDParagraph> addParagraph, Func<MDTable> addTable)
        {
            // The add delegates let the same code fill the section body, a header, a footer or a
            // table cell.
            if (block is DocumentFormat.OpenXml.Wordprocessing.Paragraph paragraph)
                AddParagraph(paragraph, addParagraph());
            else if (block is DocumentFormat.OpenXml.Wordprocessing.Table table)
                AddTable(table, addTable());
        }

        void AddParagraph(DocumentFormat.OpenXml.Wordprocessing.Paragraph source, MDParagraph target)
        {
            var properties = source.ParagraphProperties;
            var styleId = properties?.ParagraphStyleId?.Val?.Value;
            // The style is assigned only if AddStyles created it, so an id that is unknown, or
            // that belongs to a skipped style type, leaves the paragraph on Normal.
            if (styleId != null && output.Styles[styleId] != null)
                target.Style = styleId;
            // Direct paragraph properties are applied after the style, so they win over it.
            ApplyParagraphFormat(target.Format, properties);
            // Plain runs become formatted text added straight to the paragraph; the paragraph
            // itself is passed on so that hyperlinks and bookmarks can be added to it.
            AddInlines(source, target.AddFormattedText, target);
        }

        /// <summary>
        /// Adds the runs, hyperlinks, simple fields and bookmarks of a paragraph (or of a hyperlink
        /// or field in it); each run becomes formatted text that holds the run's text, breaks, tabs
        /// and images.
        /// </summary>
        void AddInlines(OpenXmlElement source, Func<FormattedText> addText, MDParagraph paragraph)
        {
            foreach (var element in source.ChildElements)
            {
                // Any other inline element, such as a proofing mark or a bookmark end, is passed
                // over.
                switch (element)
                {
                    case Run run:
                        AddRun(run, addText());
                        break;
                    case DocumentFormat.OpenXml.Wordprocessing.Hyperlink link:
                        // An internal anchor is preferred; otherwise the relationship id is looked
                        // up among the current part's hyperlink relationships.
                        var target = link.Anchor?.Value ?? part.HyperlinkRelationships.FirstOrDefault(r => r.Id == link.Id?.Value)?.Uri.ToString();
                        if (target != null && paragraph != null)
                            AddInlines(link, paragraph.AddHyperlink(target, link.Anchor != null ? HyperlinkType.Bookmark : HyperlinkType.Web).AddFormattedText, null);
                        else
                            AddInlines(link, addText, paragraph);
                        break;
                    case SimpleField field:
                        // Only the first word of the instruction counts: " page \* MERGEFORMAT"
                        // becomes "PAGE". For PAGE and NUMPAGES, a live MigraDoc field takes the
                        // place of the stored result runs.
                        var instruction = field.Instruction?.Value?.Trim().Split(' ')[0].ToUpperInvariant();
                        if (instruction == "PAGE")
                            addText().AddPageField();
                        else if (instruction == "NUMPAGES")
                            addText().AddNumPagesField();
                        else
                            AddInlines(field, addText, paragraph);
                        break;
                    case BookmarkStart bookmark:
                        if (paragraph != null && bookmark.Name?.Value != null)
                            paragraph.AddBookmark(bookmark.Name.Value);
                        break;
                }
            }
        }

        void AddRun(Run run, FormattedText text)
        {
            var properties = run.RunProperties;
            var styleId = properties?.RunStyle?.Val?.Value;
            // As with paragraphs, only a character style created by AddStyles is assigned, and
            // direct run properties then override it.
            if (styleId != null && output.Styles[styleId] != null)
                text.Style = styleId;
            ApplyFont(text.Font, properties);
            // Field instruction text and field characters in complex fields match no case here and
            // are dropped, so only the runs holding the field's result show.
            foreach (var element in run.ChildElements)
            {
                switch (element)
                {
                    case DocumentFormat.OpenXml.Wordprocessing.Text t:
                        text.AddText(t.Text);
                        break;
                    // Every break kind, including page and column breaks, becomes a line break.
                    case Break _:
                    case CarriageReturn _:
                        text.AddLineBreak();
                        break;
                    case TabChar _:
                        text.AddTab();
                        break;
                    case Drawing drawing:
                        AddImage(drawing, text);
                        break;
                }
            }
        }

        /// <summary>
        /// An inline picture is taken from its image part, at the size the drawing gives it.
        /// </summary>
        void AddImage(Drawing drawing, FormattedText text)
        {
            // Only the first picture and the first extent in the drawing are used; a drawing
            // lacking either, or whose embed id does not point to an image part in the current
            // part, adds nothing.
            var blip = drawing.Descendants<A.Blip>().FirstOrDefault();
            var extent = drawing.Descendants<DW.Extent>().FirstOrDefault();
            if (blip?.Embed == null || extent == null || !(part.GetPartById(blip.Embed.Value) is ImagePart imagePart))
                return;
            byte[] data;
            using (var stream = imagePart.GetStream())
            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                data = copy.ToArray();
            }
            // MigraDoc reads an image name with the base64: prefix as in-memory data, so the
            // picture's bytes never need a file on disk.
            var image = text.AddImage("base64:" + System.Convert.ToBase64String(data));
            // Extents are in EMUs, 12700 per point: 914400 gives 72 pt.
            image.Width = Unit.FromPoint(extent.Cx.Value / 12700.0);
            image.Height = Unit.FromPoint(extent.Cy.Value / 12700.0);
        }

        /// <summary>
        /// Columns come from the table grid, borders from the table's style, padding from the first
        /// cell's margins; a grid span becomes a merge to the right, and header rows repeat.
        /// </summary>
        void AddTable(DocumentFormat.OpenXml.Wordprocessing.Table source, MDTable target)
        {
            // Grid widths are in twentieths of a point: 4536 gives 226.8 pt, and a missing width
            // gives a zero-width column. A table with no grid columns gets no cells, since every
            // row's loop stops at once.
            foreach (var column in source.Elements<TableGrid>().SelectMany(g => g.Elements<GridColumn>()))
                target.AddColumn(Unit.FromPoint(double.Parse(column.Width?.Value ?? "0") / 20));
            var styleId = source.GetFirstChild<TableProperties>()?.TableStyle?.Val?.Value;
            // Only the top border of the table style is read, and it sets every border of the
            // table; direct table borders and cell borders are not read.
            var border = styles?.Elements<DocumentFormat.OpenXml.Wordprocessing.Style>().FirstOrDefault(s => s.StyleId == styleId)
                ?.StyleTableProperties?.TableBorders?.TopBorder;
            if (border?.Val != null && border.Val.Value != BorderValues.Nil && border.Val.Value != BorderValues.None)
            {
                target.Borders.Width = Unit.FromPoint((border.Size?.Value ?? 4) / 8.0);
                target.Borders.Color = ParseColor(border.Color?.Value) ?? Colors.Black;
            }
            // The first cell-margin element anywhere in the table, table-level or from a cell,
            // sets padding for the whole table.
            var margins = source.Descendants<TableCellMargin>().FirstOrDefault();
            if (margins != null)
            {
                target.TopPadding = Unit.FromPoint(double.Parse(margins.TopMargin?.Width?.Value ?? "0") / 20);
                target.BottomPadding = Unit.FromPoint(double.Parse(margins.BottomMargin?.Width?.Value ?? "0") / 20);
                target.LeftPadding = Unit.FromPoint(double.Parse(margins.LeftMargin?.Width?.Value ?? "0") / 20);
                target.RightPadding = Unit.FromPoint(double.Parse(margins.RightMargin?.Width?.Value ?? "0") / 20);
            }
            foreach (var sourceRow in source.Elements<TableRow>())
            {
                var row = target.AddRow();
                // Rows marked as header rows repeat at the top of each page the table continues
                // on.
                row.HeadingFormat = sourceRow.TableRowProperties?.GetFirstChild<TableHeader>() != null;
                var column = 0;
                foreach (var sourceCell in sourceRow.Elements<TableCell>())
                {
                    // Cells past the last grid column are dropped.
                    if (column >= target.Columns.Count)
                        break;
                    var cell = row.Cells[column];
                    var properties = sourceCell.TableCellProperties;
                    // The span is clipped to the columns that are left: with 4 columns, a cell at
                    // column 2 spanning 3 is clipped to 2, giving MergeRight 1.
                    var span = Math.Min(properties?.GridSpan?.Val?.Value ?? 1, target.Columns.Count - column);
                    if (span > 1)
                        cell.MergeRight = span - 1;
                    var fill = ParseColor(properties?.Shading?.Fill?.Value);
                    if (fill != null)
                        cell.Shading.Color = fill.Value;
                    var alignment = properties?.TableCellVerticalAlignment?.Val;
                    if (alignment != null)
                        cell.VerticalAlignment = alignment.Value == TableVerticalAlignmentValues.Center ? VerticalAlignment.Center : alignment.Value == TableVerticalAlignmentValues.Bottom ? VerticalAlignment.Bottom : VerticalAlignment.Top;
                    foreach (var block in sourceCell.ChildElements)
                    {
                        // Nested tables are handled here, before AddBlock, because MigraDoc cells
                        // cannot hold tables; the null add-table delegate is therefore never
                        // called.
                        if (block is DocumentFormat.OpenXml.Wordprocessing.Table nested)
                            AddNestedTable(nested, cell);
                        else
                            AddBlock(block, cell.AddParagraph, null);
                    }
                    // Advancing by the span keeps later cells in their grid columns after a merge.
                    column += span;
                }
            }
        }

        /// <summary>
        /// Writes a nested table as one paragraph per row, its cells' paragraphs separated by tabs.
        /// </summary>
        void AddNestedTable(DocumentFormat.OpenXml.Wordprocessing.Table source, Cell target)
        {
            foreach (var row in source.Elements<TableRow>())
            {
                var paragraph = target.AddParagraph();
                var first = true;
                // Every paragraph under the row is included, including those in deeper nested
                // tables, and a tab is put before each one after the first. Cells holding "A" and
                // "B" give "A<tab>B", and two paragraphs in one cell are also joined by a tab.
                foreach (var sourceParagraph in row.Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>())
                {
                    if (!first)
                        paragraph.AddTab();
                    first = false;
                    AddInlines(sourceParagraph, paragraph.AddFormattedText, paragraph);
                }
            }
        }

        static MDColor? ParseColor(string hex)
        {
            // Only six hex digits are accepted; values such as auto, or any other length, give
            // null, so callers keep their current colour or use black.
            if (hex == null || hex.Length != 6 || !int.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var value))
                return null;
            // The byte casts keep the low 8 bits of each shift: "FF8000" gives red 255, green 128
            // and blue 0.
            return new MDColor((byte)(value >> 16), (byte)(value >> 8), (byte)value);
        }
    }
}
