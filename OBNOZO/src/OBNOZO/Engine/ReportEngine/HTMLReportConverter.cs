/*
 * Passes HTML report content through as UTF-8 bytes and ignores the header, footer and cache list.
 * TryUseCache never supplies a cached result.
 */
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.Reports;
using System.Collections.Generic;
using System.Text;

namespace OBNOZO.Engine.ReportEngine {
   /// <summary>
   /// Convertisseur de rapports vers du HTML
   /// </summary>
   public class HTMLReportConverter: IReportConverter {

      /// <summary>
      /// Crée une nouvelle instance de <see cref="HTMLReportConverter"/>
      /// </summary>
      public HTMLReportConverter() { }

      public event System.Action<string> LogMessage;

      /// <summary>
      /// Convertit le rapport à partir du contenu en HTML
      /// </summary>
      /// <param name="header">Eventuel header</param>
      /// <param name="footer">Eventuel footer</param>
      /// <param name="content">Rapport en HTML</param>
      /// <param name="cachedreports">Liste de rapports en cache</param>
      /// <returns></returns>
      public byte[] ConvertReport(string header,string footer,string content,ref List<object> cachedreports) {
         // Before encoding, a message from EncodedStringLoader is logged through the Raise helper
         // on the LogMessage event.
         LogMessage.Raise(EncodedStringLoader.DecryptString(2070527889));
         return Encoding.UTF8.GetBytes(content);
      }

      public byte[] TryUseCache(List<object> cachedreports) {
         // This always returns null, so HTML reports never reuse a cached result.
         return null;
      }
   }
}
