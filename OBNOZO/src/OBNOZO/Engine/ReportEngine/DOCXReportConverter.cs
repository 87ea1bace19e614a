/*
 * Renders a report document as DOCX bytes. The document's package is copied into a stream and
 * opened with the Open XML SDK, so that Word's settings part can be set to open at full-page zoom
 * and to hide spelling and grammar marks. The stream's bytes are then returned. RenderDocument
 * drives the whole path, while the two private methods only edit the settings part of the package
 * it holds open.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using OpenXmlPowerTools;
using OBNOZO.Sdk.Reports;
using System.IO;

namespace OBNOZO.Engine.ReportEngine {
   /// <summary>
   /// Convertisseur de rapports vers du DOCX
   /// </summary>
   public class DOCXReportConverter: BaseDOCXPDFConverter {

      /// <summary>
      /// Crée une nouvelle instance de <see cref="DOCXReportConverter"/>
      /// </summary>
      public DOCXReportConverter() {
      }

      /// <summary>
      /// This lock is static, so all instances in the process share it and only one Open XML edit
      /// runs at a time.
      /// </summary>
      private static object fileLock=new object();

      /// <summary>
      /// Convertit le rapport en DOCX
      /// </summary>
      /// <param name="document">Rapport d'entrée</param>
      /// <returns></returns>
      internal override byte[] RenderDocument(WmlDocument document) {
         // The package is edited in a stream of its own, so the cached document stays as it is.
         var stream=new MemoryStream();
         stream.Write(document.DocumentByteArray,0,document.DocumentByteArray.Length);

         lock(fileLock) {
            using(WordprocessingDocument doc=WordprocessingDocument.Open(stream,true)) //Ouvre le document WordProcessing pour le modifier
              {
               var settingsPart=doc.MainDocumentPart.DocumentSettingsPart;
               // Permet d'éviter le bug quand on ouvre le document généré en fonction de la version du zoom affichée (espace entre les paragraphes qui peut être trop présent./Au départ à 100, puis 86...)
               settingsPart.Settings.Zoom=new Zoom { Percent="100",Val=PresetZoomValues.FullPage };
               RemoveProtection(doc); //masquer les erreurs d'orthographe et de grammaire
               // When the using block disposes the package, the changed settings part is written
               // into the stream before its bytes are read.
               settingsPart.Settings.Save();
            }
         }

         return stream.ToArray(); //Renvoyer le nouveau bytecode
      }

      /// <summary>
      /// Masque les erreurs d'orthographes et de grammaire
      /// </summary>
      /// <param name="doc">Document à traiter</param>
      /// <returns></returns>
      private void RemoveProtection(WordprocessingDocument doc) {
         // The SDK's typed settings put each element in the place the schema gives it and replace
         // one already there; an element without a value is switched on.
         var settings=doc.MainDocumentPart.DocumentSettingsPart.Settings;
         settings.HideGrammaticalErrors=new HideGrammaticalErrors();
         settings.HideSpellingErrors=new HideSpellingErrors();
      }
   }
}
