/*
 * Flags reading a list's item count through its Items collection in SharePoint-referencing
 * assemblies. Visit collects every call to the Count getter, which is declared on the base
 * SPBaseCollection. It keeps only those calls whose immediately preceding instruction calls
 * SPList.get_Items and raises one notification for each.
 */
namespace OBNOZO.Rules.Performance
{
    using System;
    using System.Linq;
    using Mono.Cecil.Cil;
    using Mono.Cecil;
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Rules;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;

    /// <summary>
    /// This rule checks SPList.ItemCount is used instead of SPList.Items.Count.
    /// </summary>
    [RuleMetadata(typeof(BestPracticesGroup), CheckId = "SPC050225",
        DisplayName = "Do not call SPList.Items.Count",
        Description = "Do not call SPList.Items.Count. Use SPList.ItemCount instead.",
        DefaultSeverity = Severity.Medium,
        SharePointVersion = new string[] { "12", "14", "15", "16" },
        Message = "Do not use SPList.Items.Count in {0}. Use SPList.ItemCount instead.",
        Links = new string[] { "Best Practices: Common Coding Issues When Using the SharePoint Object Model", "http://msdn.microsoft.com/en-us/library/bb687949(office.12).aspx#WorkingWithFoldersLists" },
        Resolution = "Replace calls to SPList.Items.Count with SPList.ItemCount. \r\n" +
                     "<strong>Bad Practice</strong> \r\n" +
                     "<code>SPList list = SPContext.Current.Web.Lists[\"Pages\"]; \r\n" +
                     "int count = <b>list.Items.Count;</b> \r\n" +
                     "</code> \r\n" +
                     "<strong>Good Practice</strong> \r\n" +
                     "<code>SPList list = SPContext.Current.Web.Lists[\"Pages\"]; \r\n" +
                     "int count = <b>list.ItemCount;</b> \r\n" +
                     "</code>")]
    public class DoNotUseListItemsCount : Rule<AssemblyFile>
    {
        /// <summary>
        /// Checks the source AssemblyFile.
        /// </summary>
        /// <param name="assembly">The AssemblyFile under validation.</param>
        /// <param name="notifications">
        /// If any rule infringements are found, they are added to the NotificationCollection collection
        /// so that they are available to the caller.
        /// </param>
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Without a SharePoint reference there is nothing to match, so the check ends with no
            // notifications.
            if (! assembly.AssemblyReferencesSharePointAssembly())
                return;

            // The search targets SPBaseCollection because Count is inherited from it, so this list
            // holds counts on every derived collection, not just item collections.
            var instructionSPBaseCollection = assembly.MethodInvocationInstructions(
                    "Microsoft.SharePoint.SPBaseCollection", "get_Count"
                ).ToList();

            // check instruction is SPListItemCollection.Count
            // SPList.Items.Count is translated to:
            // call      instance class Microsoft.SharePoint.SPListItemCollection Microsoft.SharePoint.SPList::get_Items()
            // callvirt  instance int32 Microsoft.SharePoint.SPBaseCollection::get_Count()
            foreach (var instruction in instructionSPBaseCollection)
            {
                // For list.Items.Count the IL is call get_Items followed directly by callvirt
                // get_Count, so Previous is the get_Items call. Counts on other collections are
                // preceded by a different call and are skipped. Previous is null when get_Count
                // opens the method body. The comparison is on the exact full name, return type
                // included.
                if (instruction.Instruction.Previous != null && 
                    instruction.Instruction.Previous.Operand is MemberReference && 
                    (instruction.Instruction.Previous.Operand as MemberReference).FullName == "Microsoft.SharePoint.SPListItemCollection Microsoft.SharePoint.SPList::get_Items()")
                {
                    // The template's {0} placeholder is filled with the call site as formatted by
                    // the instruction.
                    var message = string.Format(this.MessageTemplate(), instruction.FormattedForMessage);
                    var file = instruction.ImproveSummary(assembly.GetSummary(true));
                    // One notification per match, using the assembly summary refined by the
                    // instruction and the instruction's suppression info.
                    this.Notify(assembly, message, file, notifications, instruction.GetSuppressMessageInfo());
                }
            }
        }
    }
}
