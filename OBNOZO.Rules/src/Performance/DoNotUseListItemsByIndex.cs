/*
 * Flags every place in a SharePoint-referencing assembly where an item is read by indexing a
 * list's Items collection. Visit gathers all calls to SPList.get_Items, then looks two IL
 * instructions ahead of each one for a call to SPListItemCollection.get_Item and raises one
 * notification per match.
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
    /// This rule checks whether the SPList.GetItemById or SPList.GetItemByUniqueId is used instead of SPList.Items.
    /// </summary>
    [RuleMetadata(typeof(BestPracticesGroup), CheckId = "SPC050224",
        DisplayName = "Do not call SPList.Items[]",
        Description = "Do not call SPList.Items[int] or SPList.Items[Guid]. Use SPList.GetItemByUniqueId(Guid) or SPList.GetItemById(int) instead.",
        DefaultSeverity = Severity.Medium,
        SharePointVersion = new string[] { "12", "14", "15", "16" },
        Message = "Do not use SPList.Items[] in {0}. Use SPList.GetItemById or SPList.GetItemByUniqueId instead.",
        Links = new string[]{"Best Practices: Common Coding Issues When Using the SharePoint Object Model", "http://msdn.microsoft.com/en-us/library/bb687949(office.12).aspx#WorkingWithFoldersLists"},
        Resolution = "Replace calls to SPList.Items[] with SPList.GetItemById or SPList.GetItemByUniqueId. \r\n" +
                     "<strong>Bad Practice</strong> \r\n" +
                     "<code>SPWeb myWeb = SPContext.Current.Web; \r\n" +
                     "SPList myList = myWeb.Lists[\"Tasks\"]; \r\n" +
                     "SPItem firstItem = <b>myList.Items[0];</b> \r\n" +
                     "</code> \r\n" +
                     "<strong>Good Practice</strong> \r\n" +
                     "<code>SPWeb myWeb = SPContext.Current.Web; \r\n" +
                     "SPList myList = myWeb.Lists[\"Tasks\"]; \r\n" +
                     "SPItem firstItem = <b>myList.GetItemById(0);</b> \r\n" +
                     "</code>")]
    public class DoNotUseListItemsByIndex : Rule<AssemblyFile>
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
            // An assembly with no SharePoint reference cannot contain the pattern, so the check
            // ends here with no notifications.
            if (! assembly.AssemblyReferencesSharePointAssembly())
                return;

            // The matches are materialized once; each entry carries the raw Cecil instruction and
            // the helpers used below to format and place the finding.
            var instructionSPBaseCollectionGetItem = assembly.MethodInvocationInstructions(
                    "Microsoft.SharePoint.SPList", "get_Items"
                ).ToList();

            // check instruction is invoking SPListItemCollection.Item[] property
            // SPList.Items[int x] is translated to:
            // call    instance class Microsoft.SharePoint.SPListItemCollection Microsoft.SharePoint.SPList::get_Items()
            // ldarg.1
            // callvirt   instance class Microsoft.SharePoint.SPListItem Microsoft.SharePoint.SPListItemCollection::get_Item(int32)
            foreach (var instruction in instructionSPBaseCollectionGetItem)
            {
                bool isVilation = false;
                // check the next step is get_Item
                if(instruction.Instruction.Next != null && instruction.Instruction.Next.Next != null)
                {
                    // Next.Next skips the single instruction that pushes the index. For
                    // myList.Items[0] the IL is get_Items, ldc.i4.0, get_Item, so get_Item lands
                    // exactly here. The null checks above stop this from failing when get_Items is
                    // near the end of the method body.
                    var opInstance = instruction.Instruction.Next.Next.Operand as MethodReference;
                    // Operand is null for instructions that are not calls, so the cast result is
                    // tested first. The name test accepts any get_Item overload, which covers both
                    // the int and the Guid indexer.
                    if (opInstance != null && 
                        opInstance.DeclaringType != null && opInstance.Name.Equals("get_Item") &&
                        opInstance.DeclaringType.FullName.Equals("Microsoft.SharePoint.SPListItemCollection"))
                    {
                        isVilation = true;
                    }
                }

                if (isVilation)
                {
                    // The template's {0} placeholder is filled with the call site as formatted by
                    // the instruction.
                    var message = string.Format(this.MessageTemplate(), instruction.FormattedForMessage);
                    var file = instruction.ImproveSummary(assembly.GetSummary(true));
                    // One notification is raised per offending call, using the GetSummary(true)
                    // summary refined by the instruction and carrying the instruction's
                    // suppression info.
                    this.Notify(assembly, message, file, notifications, instruction.GetSuppressMessageInfo());
                }
            }
        }
    }
}
