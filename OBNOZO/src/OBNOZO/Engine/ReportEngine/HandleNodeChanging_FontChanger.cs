/*
 * Shrinks fonts as runs are inserted into a word-processing document, for a caller that hands
 * each inserted node to NodeInserted. The other three callbacks do nothing.
 */
using System.Globalization;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace OBNOZO.Engine.ReportEngine {
   /// <summary>
   /// Gère la frappe sur un rapport en modifiant les polices d'écritures
   /// </summary>
   public class HandleNodeChanging_FontChanger {

   /// <summary>
      /// Crée une nouvelle instance de <see cref="HandleNodeChanging_FontChanger"/>
      /// </summary>
      public HandleNodeChanging_FontChanger() {
      }

      public void NodeInserted(OpenXmlElement node) {
         if(node is Run) {
            var font=((Run)node).RunProperties??(((Run)node).RunProperties=new RunProperties());
            // Runs already in the EncodedStringLoader font become 7 pt at any size. Other runs of
            // 12 pt or less (or of no size of their own) get 8.5 pt and a second font, so an 11 pt
            // run becomes 8.5 pt. Larger runs are left as they are. Sizes are in half points.
            if(font.RunFonts?.Ascii?.Value==EncodedStringLoader.DecryptString(2070527040)) {
               font.FontSize=new FontSize { Val="14" };
            } else if(font.FontSize?.Val==null||double.Parse(font.FontSize.Val.Value,CultureInfo.InvariantCulture)<=24) {
               font.FontSize=new FontSize { Val="17" };
               font.RunFonts=new RunFonts { Ascii=EncodedStringLoader.DecryptString(2070527707),HighAnsi=EncodedStringLoader.DecryptString(2070527707) };
            }
         }
      }

      public void NodeInserting(OpenXmlElement node) {
      }

      public void NodeRemoved(OpenXmlElement node) {
      }

      public void NodeRemoving(OpenXmlElement node) {
      }
   }
}
