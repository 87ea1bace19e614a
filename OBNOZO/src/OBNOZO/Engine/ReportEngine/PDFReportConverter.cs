/*
 * Renders a report document as PDF bytes. RenderDocument opens a copy of the document's package,
 * fits each outermost table to the printable page width, and lays the copy out as PDF pages with
 * OpenXmlToPdfRenderer (MigraDoc and PDFsharp), whose bytes it returns.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using OpenXmlPowerTools;
using OBNOZO.Sdk.Reports;
using System;
using System.IO;
using System.Linq;

namespace OBNOZO.Engine.ReportEngine {
   /// <summary>
   /// Convertisseur de rapports en PDF
   /// </summary>
   public class PDFReportConverter: BaseDOCXPDFConverter {

      /// <summary>
      /// Crée une nouvelle instance de <see cref="PDFReportConverter"/>
      /// </summary>
      public PDFReportConverter() {
      }

      /// <summary>
      /// Convertit le rapport en PDF
      /// </summary>
      /// <param name="document">Document d'entrée</param>
      /// <returns></returns>
      internal override byte[] RenderDocument(WmlDocument document) {
         // The package is opened over a copy of the document's bytes, so the table scaling below
         // never changes the caller's document.
         using(WordprocessingDocument newDocument=document.GetWordprocessingDocument()) { //Nouveau DOCUMENT
            foreach(Table table in newDocument.MainDocumentPart.Document.Body.Descendants<Table>().ToList()) {
               // Tables nested inside a cell keep their widths; only outermost tables are fitted.
               if(!(table.Parent is TableCell)) {
                  FitTableToPageWidth(table);
               }
            }
            return new OpenXmlToPdfRenderer().Render(newDocument); //On renvoie le code en bytes
         }
      }
      /// <summary>
      /// Fit la table à la taille de la page
      /// </summary>
      /// <param name="table"></param>
      public static void FitTableToPageWidth(Table table) {

      // Get the width of the widest row.
      double maxRowWidth=0;

      // The widest row sets the scale, and every cell keeps its share of that row's total width.
      foreach(TableRow row in table.Elements<TableRow>()) {
         // Calculate width of the row.
         double rowWidth=0;
         foreach(TableCell cell in row.Elements<TableCell>())
            rowWidth+=CellWidth(cell);

         // See if this row is the widest found so far.
         maxRowWidth=Math.Max(maxRowWidth, rowWidth);
      }

      // Calculate the usable width of pages in this document.
      SectionProperties section=table.Ancestors<Body>().First().Elements<SectionProperties>().LastOrDefault();
      // The usable width is the section's page width minus its left and right margins, e.g. 612 -
      // (72 + 72) = 468 points.
      double pageWidth=UsableWidth(section) / 20;

      // Scale each cell. 
      foreach(TableRow row in table.Elements<TableRow>())
         foreach(TableCell cell in row.Elements<TableCell>()) {
            // Calculate percentage of this cell relative to the entire table width.
            double width=(CellWidth(cell) / maxRowWidth);
            // With a widest row of 300, a 150-wide cell becomes 150 / 300 * 468 = 234. A row
            // totalling 200 ends at 312, so only the widest rows fill the page.
            cell.TableCellProperties.TableCellWidth.Width = ((int)(width * pageWidth * 20)).ToString();
         }
      // The grid columns, which set the widths that the PDF layout uses, are scaled alike.
      foreach(GridColumn column in table.Elements<TableGrid>().SelectMany(grid => grid.Elements<GridColumn>()))
         column.Width = ((int)(double.Parse(column.Width.Value) / 20 / maxRowWidth * pageWidth * 20)).ToString();
      }
   }
}
