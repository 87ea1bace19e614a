/*
 * Stands in for disabled formats: it logs a message and returns the content as UTF-8 bytes,
 * ignoring the header, footer and cache.
 */
using OBNOZO.Sdk.Reports;
using OBNOZO.Sdk.Utilities;
using System.Collections.Generic;
using System.Text;

namespace OBNOZO.Engine.ReportEngine {
   /// <summary>
   /// Convertisseur sans effet (utilisé pour désactiver les rapports)
   /// </summary>
   public class NoReportConverter: IReportConverter {
      public NoReportConverter() { }

      public event System.Action<string> LogMessage;
      

      /// <summary>
      /// Convertit le rapport à partir du contenu
      /// </summary>
      /// <param name="header">Eventuel header</param>
      /// <param name="footer">Eventuel footer</param>
      /// <param name="content">Rapport en HTML</param>
      /// <param name="cachedreports">Liste de rapports en cache</param>
      /// <returns></returns>
      public byte[] ConvertReport(string header,string footer,string content,ref List<object> cachedreports) {
         LogMessage.Raise(EncodedStringLoader.DecryptString(2070527063));
         return Encoding.UTF8.GetBytes(content);
      }

      public byte[] TryUseCache(List<object> cachedreports) {
         // This always returns null, so nothing is ever cached.
         return null;
      }
   }
}
