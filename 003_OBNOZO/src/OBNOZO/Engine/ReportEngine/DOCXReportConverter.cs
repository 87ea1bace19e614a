/*
 * Renders an Aspose.Words report as DOCX bytes. The document is saved to a temporary file, then
 * reopened with the Open XML SDK so that Word's settings part can be set to hide spelling and
 * grammar marks. The file is then read back into memory and deleted. RenderDocument drives the
 * whole path, while the two private methods only edit the settings part of the package it holds
 * open.
 */
using Aspose.Words;
using DocumentFormat.OpenXml.Packaging;
using OpenXmlPowerTools;
using OBNOZO.Sdk.Reports;
using System.IO;
using System.Linq;
using System.Xml.Linq;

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
      internal override byte[] RenderDocument(Aspose.Words.Document document) {
         // Permet d'éviter le bug quand on ouvre le document généré en fonction de la version du zoom affichée (espace entre les paragraphes qui peut être trop présent./Au départ à 100, puis 86...)
         document.ViewOptions.ZoomPercent=100;
         document.ViewOptions.ZoomType=Aspose.Words.Settings.ZoomType.FullPage;
         // The DOCX goes through a temporary file, which WordprocessingDocument.Open then edits in
         // place.
         var tempfilename=Path.GetTempFileName();
         document.Save(tempfilename,SaveFormat.Docx);

         lock(fileLock) {
            using(WordprocessingDocument doc=WordprocessingDocument.Open(tempfilename,true)) //Ouvre le document WordProcessing pour le modifier
              {
               RemoveProtection(doc); //masquer les erreurs d'orthographe et de grammaire
               // When the using block disposes the package, the changed settings part is written
               // into the temp file before that file is read back.
               doc.MainDocumentPart.Document.Save();
            }
         }

         byte[] result=File.ReadAllBytes(tempfilename);
         try {
            // A failed delete is swallowed and the file may stay behind, but the bytes are already
            // read, so the result is still returned.
            File.Delete(tempfilename);
         } catch {
         }
         return result; //Renvoyer le nouveau bytecode
      }

      /// <summary>
      /// Masque les erreurs d'orthographes et de grammaire
      /// </summary>
      /// <param name="doc">Document à traiter</param>
      /// <returns></returns>
      private void RemoveProtection(WordprocessingDocument doc) {
         UpdateDocumentProtectionSetting(W.hideGrammaticalErrors,doc,EncodedStringLoader.DecryptString(2070527902));
         UpdateDocumentProtectionSetting(W.hideSpellingErrors,doc,EncodedStringLoader.DecryptString(2070527902));
      }
      /// <summary>
      /// Met à jour un paramètre du document
      /// </summary>
      /// <param name="n">Paramètre</param>
      /// <param name="doc">Document à traiter</param>
      /// <param name="val"></param>
      private void UpdateDocumentProtectionSetting(XName n,WordprocessingDocument doc,string val) {
         // Open XML PowerTools loads the settings part as an XDocument, and PutXDocument below
         // writes it back, so only edits made between these two calls are saved.
         XDocument xDocSettings=doc.MainDocumentPart.DocumentSettingsPart.GetXDocument();
         XElement el=xDocSettings.Descendants(n).FirstOrDefault();
         // Only the first matching element is updated. If there is none, a new element carrying
         // the value is appended to the settings root.
         if(el!=null) {
            el.Attribute(W.val).Value=val;
         } else {
            el=new XElement(n
                ,new XAttribute(W.val,val));
            xDocSettings.Root?.Add(el);
         }
         doc.MainDocumentPart.DocumentSettingsPart.PutXDocument();
      }
   }
}
