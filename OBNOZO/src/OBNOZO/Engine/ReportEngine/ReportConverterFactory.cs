/*
 * Maps a requested output format to a new converter. XML and XSLT share one converter, and any
 * format without its own case gets the no-op NoReportConverter.
 */
using OBNOZO.Sdk.Reports;

namespace OBNOZO.Engine.ReportEngine {
   /// <summary>
   /// Fabrique de conversion de rapport
   /// </summary>
   public class ReportConverterFactory {

      /// <summary>
      /// Crée une nouvelle instance de <see cref="ReportConverterFactory"/>
      /// </summary>
      public ReportConverterFactory() {
      }

      /// <summary>
      /// Crée un convertisseur pour format
      /// </summary>
      /// <param name="outputformat">Format de sortie</param>
      /// <param name="source">Source du convertisseur</param>
      /// <returns></returns>
      internal static IReportConverter CreateConverter(ReportOutputFormat outputformat, object source) {
         // A new converter is created on every call, and the source argument is never used.
         switch(outputformat) {
            case ReportOutputFormat.HTML:
               return new HTMLReportConverter();
            case ReportOutputFormat.Word:
               return new DOCXReportConverter();
            case ReportOutputFormat.PDF:
               return new PDFReportConverter();
            case ReportOutputFormat.XML:
            case ReportOutputFormat.XSLT:
               return new XMLReportConverter();
            case ReportOutputFormat.CSV:
               return new CSVReportConverter();
            // Any unlisted value falls back to the converter that only logs and re-encodes the
            // content.
            default:
               return new NoReportConverter();
         }
      }
   }
}
