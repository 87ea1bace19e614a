/*
 * Renders an Aspose.Words report as PDF bytes. RenderDocument first loads a license from an
 * embedded resource. It then round-trips the report through an in-memory DOCX to get a separate
 * copy and fits each outermost table to the printable page width. Finally it saves that copy as
 * PDF to a temporary file and returns the file's bytes.
 */
using Aspose.Words;
using Aspose.Words.Reporting;
using Aspose.Words.Tables;
using OBNOZO.Sdk.Reports;
using System;
using System.IO;
using System.Reflection;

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
      internal override byte[] RenderDocument(Aspose.Words.Document document) {
         var license=new License();
         var asm=Assembly.GetExecutingAssembly();
         // The resource name comes from EncodedStringLoader, and the license is set again on every
         // call.
         var s=asm.GetManifestResourceStream(EncodedStringLoader.DecryptString(2070527615));
         license.SetLicense(s);
         MemoryStream stream=new MemoryStream(); //Stream tampon
         document.Save(stream,SaveFormat.Docx); //Sauvegarde le document au format DOCX dans le flux tampon
         stream.Position=0; //Repositionner le flux tampon
         var tempfilename=Path.GetTempFileName();
         // Reloading from the buffer gives a copy, so the table scaling below never changes the
         // caller's document.
         Document newDocument=new Document(stream); //Nouveau DOCUMENT
         foreach(Table table in newDocument.GetChildNodes(NodeType.Table,true)) {
            // Tables nested inside a cell keep their widths; only outermost tables are fitted.
            if(table.ParentNode.NodeType!=NodeType.Cell) {
               FitTableToPageWidth(table);
            }
         }
         // Permet d'éviter le bug quand on ouvre le document généré en fonction de la version du zoom affichée (espace entre les paragraphes qui peut être trop présent./Au départ à 100, puis 86...)
         newDocument.ViewOptions.ZoomPercent=100; //Pourcentage de zoom dans le document : Retaillage de l'affichage du document lors de l'ouverture (ici pour conserver la taille)
         newDocument.ViewOptions.ZoomType=Aspose.Words.Settings.ZoomType.FullPage; //Zoome comme voir toute une page entière [= enum ZoomType: Une page entière dans la visionneuse (prend toute la page)]
         newDocument.Save(tempfilename,SaveFormat.Pdf); //Sauvegarde le document au format PDF
         var result=File.ReadAllBytes(tempfilename);
         // A failed delete is ignored: the temporary file may stay behind, but the PDF is still
         // returned.
         try {
            File.Delete(tempfilename);
         } catch {

         }
         return result; //On renvoie le code en bytes
      }
      /// <summary>
      /// Fit la table à la taille de la page
      /// </summary>
      /// <param name="table"></param>
      public static void FitTableToPageWidth(Table table) {

      // Get the width of the widest row.
      double maxRowWidth=0;

      // The widest row sets the scale, and every cell keeps its share of that row's total width.
      foreach(Row row in table.Rows) {
         // Calculate width of the row.
         double rowWidth=0;
         foreach(Cell cell in row.Cells)
            rowWidth+=cell.CellFormat.Width;

         // See if this row is the widest found so far.
         maxRowWidth=Math.Max(maxRowWidth, rowWidth);
      }

      // Calculate the usable width of pages in this document.
      Section section=(Section)table.GetAncestor(NodeType.Section);
      // The usable width is the section's page width minus its left and right margins, e.g. 612 -
      // (72 + 72) = 468 points.
      double pageWidth=section.PageSetup.PageWidth - (section.PageSetup.LeftMargin + section.PageSetup.RightMargin);

      // Scale each cell. 
      foreach(Row row in table.Rows)
         foreach(Cell cell in row.Cells) {
            // Calculate percentage of this cell relative to the entire table width.
            double width=(cell.CellFormat.Width / maxRowWidth);
            // With a widest row of 300, a 150-wide cell becomes 150 / 300 * 468 = 234. A row
            // totalling 200 ends at 312, so only the widest rows fill the page.
            cell.CellFormat.Width = width * pageWidth;
         }
      }
   }
}
