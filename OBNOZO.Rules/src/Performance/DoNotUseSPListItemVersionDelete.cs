/*
 * Reports every call to SPListItemVersion.Delete in an assembly that references SharePoint. The
 * rule looks only at the call itself, not at loops or how many versions are deleted, so even one
 * isolated call is flagged. Every match produces one notification with its own message, summary
 * and suppression info.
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
       CheckId = "SPC050226",
       DisplayName = "Do not call SPListItemVersion.Delete to delete multiple versions",
       Description = "When you delete multiple versions of a list item, use the DeleteByID() method; do not use the Delete() method. You will experience performance problems if you delete each SPListItemVersion object from an SPListItemVersionCollection object.",
       DefaultSeverity = Severity.Warning,
       SharePointVersion = new string[] {"12", "14", "15", "16" },
       Message = "Do not use SPListItemVersion.Delete() in {0}. Use SPListItemVersion.DeleteByID() instead.",
       Resolution = "The recommended practice is to create an array that contains the ID properties of each version and then delete each version by using the SPListItemVersionCollection.DeleteByID method.\r\n<code>SPSite site = new SPSite(\"site url\"); \r\n" +
                    "SPWeb web = site.OpenWeb(); \r\nSPList list = web.Lists[\"custom list name\"]; \r\nSPListItem item = list.GetItemById(1); \r\nSPFile file = web.GetFile(item.Url); \r\nSPFileVersionCollection collection = file.Versions; \r\nArrayList idList = new ArrayList(); \r\n" +
                    "foreach (SPFileVersion ver in collection) \r\n{ \r\n   idList.Add(ver.ID); \r\n} \r\nforeach (int verID in idList) \r\n{ \r\n   try \r\n   { \r\n       collection.DeleteByID(verID); \r\n   } \r\n" +
                    "   catch (Exception ex) \r\n   { \r\n   } \r\n} \r\n</code>",
       Links = new string[] { "Handling Large Folders and Lists", "http://msdn.microsoft.com/en-us/library/ee557257.aspx", "SPListItemVersion.Delete method ", "http://msdn.microsoft.com/en-us/library/microsoft.sharepoint.splistitemversion.delete.aspx" })]
    public class DoNotUseSPListItemVersionDelete : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // The SharePoint-reference check gates the whole scan, so assemblies without that
            // reference produce no notifications here.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // The match is keyed on SPListItemVersion and Delete, so every Delete overload on that
            // type counts. Calls on SPFileVersion are left to the separate file-version rule. The
            // matches are copied to a list before reporting.
            foreach (CodeInstruction partSJ in assembly.MethodInvocationInstructions("Microsoft.SharePoint.SPListItemVersion", "Delete").ToList<CodeInstruction>())
            {
                // Only {0} is filled, with the formatted location of the Delete call.
                var strMessage = string.Format(this.MessageTemplate(), partSJ.FormattedForMessage);
                // The assembly summary is refined per call by ImproveSummary, and suppression info
                // comes from the matched instruction.
                Notify(assembly, strMessage, partSJ.ImproveSummary(assembly.GetSummary(true)), notifications, partSJ.GetSuppressMessageInfo());
            }
        }
    }
}
