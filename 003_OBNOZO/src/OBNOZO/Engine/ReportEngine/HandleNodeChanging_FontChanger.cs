/*
 * Shrinks fonts as runs are inserted into an Aspose document that uses this instance as its
 * node-changing callback. The other three callbacks do nothing.
 */
using Aspose.Words;

namespace OBNOZO.Engine.ReportEngine {
   /// <summary>
   /// Gère la frappe sur un rapport Aspose en modifiant les polices d'écritures
   /// </summary>
   public class HandleNodeChanging_FontChanger: INodeChangingCallback {

   /// <summary>
      /// Crée une nouvelle instance de <see cref="HandleNodeChanging_FontChanger"/>
      /// </summary>
      public HandleNodeChanging_FontChanger() {
      }

      void INodeChangingCallback.NodeInserted(NodeChangingArgs args) {
         if(args.Node.NodeType==NodeType.Run) {
            var font=((Run)args.Node).Font;
            // Runs already in the EncodedStringLoader font become 7 pt at any size. Other runs of
            // 12 pt or less get 8.5 pt and a second font, so an 11 pt run becomes 8.5 pt. Larger
            // runs are left as they are.
            if(font.Name==EncodedStringLoader.DecryptString(2070527040)) {
               font.Size=7;
            } else if(font.Size<=12) {
               font.Size=8.5;
               font.Name=EncodedStringLoader.DecryptString(2070527707);
            }
         }
      }

      void INodeChangingCallback.NodeInserting(NodeChangingArgs args) {
      }

      void INodeChangingCallback.NodeRemoved(NodeChangingArgs args) {
      }

      void INodeChangingCallback.NodeRemoving(NodeChangingArgs args) {
      }
   }
}
