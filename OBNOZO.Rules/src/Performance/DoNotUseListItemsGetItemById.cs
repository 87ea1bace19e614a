/*
 * Reports calls to GetItemById made on an SPListItemCollection, the list.Items.GetItemById() form,
 * in assemblies that reference SharePoint. Every matching call instruction yields one
 * notification, built from that instruction's location, summary and suppression info.
 */
using System;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using Microsoft.Win32;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model.Extensions;
using Mono.Cecil;
using Mono.Cecil.Cil;

namespace OBNOZO.Rules.Performance
{
    [RuleMetadata(typeof(BestPracticesGroup),
        CheckId = "SPC050223",
        DisplayName = "Do not call SPList.Items.GetItemById()",
        Description = "Do not call SPList.Items.GetItemById(). Use SPList.GetItemById instead.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new string[] {"12", "14", "15", "16" },
        Message = "Do not call SPList.Items.GetItemById() in {0}. Use SPList.GetItemById instead.",
        Resolution = "Replace calls to SPList.Items.GetItemById() with SPList.GetItemById(). \r\n<strong>Bad Practice</strong> \r\n<code>SPWeb myWeb = SPContext.Current.Web; \r\nSPList myList = myWeb.Lists[\"Tasks\"]; \r\nSPItem firstItem = <b>myList.Items.GetItemById(0);</b> \r\n</code> \r\n" +
                     "<strong>Good Practice</strong> \r\n<code>SPWeb myWeb = SPContext.Current.Web; \r\nSPList myList = myWeb.Lists[\"Tasks\"]; \r\nSPItem firstItem = <b>myList.GetItemById(0);</b> \r\n</code>",
        Links = new string[] { "Best Practices: Common Coding Issues When Using the SharePoint Object Model", "http://msdn.microsoft.com/en-us/library/bb687949(office.12).aspx#WorkingWithFoldersLists" })]
    public class DoNotUseListItemsGetItemById : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Assemblies with no SharePoint reference return early, before any instructions are
            // collected.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // The declaring type is SPListItemCollection, so SPList.GetItemById, which is declared
            // on SPList, does not match. Every GetItemById overload on the collection does, and
            // the matches are listed before reporting.
            foreach (CodeInstruction partSJ in assembly.MethodInvocationInstructions("Microsoft.SharePoint.SPListItemCollection", "GetItemById").ToList<CodeInstruction>())
            {
                // The message fills {0} with the call's formatted location.
                var strMessage = string.Format(this.MessageTemplate(), partSJ.FormattedForMessage);
                // The summary comes from the assembly summary as adjusted by ImproveSummary for
                // this call, and suppression info is taken from the instruction.
                Notify(assembly, strMessage, partSJ.ImproveSummary(assembly.GetSummary(true)), notifications, partSJ.GetSuppressMessageInfo());
            }
        }
    }
}
