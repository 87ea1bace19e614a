/*
 * Reports every call to SPFileVersion.Delete in an assembly that references SharePoint. No
 * surrounding code is examined, so a single call outside any loop is flagged just like one inside
 * a loop. Each call instruction becomes one notification whose message names its location.
 */
using System;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.Performance
{
    [RuleMetadata(typeof(BestPracticesGroup),
       CheckId = "SPC050227",
       DisplayName = "Do not call SPFileVersion.Delete to delete multiple versions",
       Description = "When you delete multiple versions of a file, use the DeleteByID() method; do not use the Delete() method. You will experience performance problems if you delete each SPFileVersion object from an SPFileVersionVersionCollection object.",
       DefaultSeverity = Severity.Warning,
       SharePointVersion = new string[] {"12", "14", "15", "16" },
       Message = "Do not use SPFileVersion.Delete() in {0}. Use SPFileVersion.DeleteByID() instead.",
       Resolution = "The recommended practice is to create an array that contains the ID properties of each version and then delete each version by using the SPFileVersionCollection.DeleteByID method.\r\n" +
                    "<code>SPSite site = new SPSite(\"site url\");\r\nSPWeb web = site.OpenWeb();\r\nSPList list = web.Lists[\"custom list name\"];\r\nSPFile file = list.RootFolder.Files[0];\r\nSPFileVersionCollection collection = file.Versions;\r\nArrayList idList = new ArrayList();\r\nforeach (SPFileVersion ver in collection)\r\n{\r\n" +
                    "   idList.Add(ver.ID);\r\n}\r\nforeach (int verID in idList)\r\n{\r\n   try\r\n   {\r\n       collection.DeleteByID(verID);\r\n   }\r\n   catch (Exception ex)\r\n   {\r\n" +
                    "   }\r\n}\r\n</code>",
       Links = new string[] { "Handling Large Folders and Lists", "http://msdn.microsoft.com/en-us/library/ee557257.aspx", "SPListItemVersion.Delete method ", "http://msdn.microsoft.com/en-us/library/microsoft.sharepoint.splistitemversion.delete.aspx" })]
    public class DoNotUseSPFileVersionDelete : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // The reference check runs first, so assemblies without SharePoint skip the
            // instruction scan entirely.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // Matching uses the declaring type and method name, so any Delete overload on
            // SPFileVersion counts. Delete or DeleteByID calls on other types, including the
            // version collection, are not matched.
            foreach (CodeInstruction partSJ in assembly.MethodInvocationInstructions("Microsoft.SharePoint.SPFileVersion", "Delete").ToList<CodeInstruction>())
            {
                // The template's {0} receives the call's formatted location.
                var strMessage = string.Format(this.MessageTemplate(), partSJ.FormattedForMessage);
                // The summary is derived from the assembly summary through ImproveSummary for this
                // call, and suppression info is read from the same instruction.
                Notify(assembly, strMessage, partSJ.ImproveSummary(assembly.GetSummary(true)), notifications, partSJ.GetSuppressMessageInfo());
            }

        }
    }
}
