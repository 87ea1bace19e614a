/*
 * Warns about reads of SPList.Items that are not indexed straight away. Every get_Items call in
 * the assembly is collected. A call is excused only when the instruction two steps later calls
 * get_Item on SPListItemCollection, which is the shape an indexer with a one-instruction argument
 * produces, as in list.Items[0]. Every other read is reported.
 */
using System.Linq;
using Mono.Cecil;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.BestPractices
{
    [RuleMetadata(typeof (BestPracticesGroup), CheckId = "SPC050222",
        DisplayName = "Do not call SPList.Items",
        Description = "Do not call SPList.Items. Use SPList.GetItems(SPQuery query) instead.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "12", "14", "15", "16" }, Message = "Do not call SPList.Items in {0}. Use SPList.GetItems(SPQuery query) instead.",
        Resolution = @"Use SPList.GetItems(SPQuery query) instead.",
        Links = new[]
        {
            "Best Practices: Common Coding Issues When Using the SharePoint Object Model",
            "http://msdn.microsoft.com/en-us/library/bb687949(office.12).aspx#WorkingWithFoldersLists"
        })]
    public class DoNotUseSPListItems : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Assemblies for which AssemblyReferencesSharePointAssembly is false produce no
            // warnings.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            var matches = assembly.MethodInvocationInstructions("Microsoft.SharePoint.SPList", "get_Items").ToList();
            foreach (var match in matches)
            {
                var hasIndexerNext = false;
                // Both following instructions must exist; a get_Items call with fewer than two
                // successors keeps hasIndexerNext false and is reported.
                if (match.Instruction.Next != null && match.Instruction.Next.Next != null)
                {
                    // The as cast yields null when that operand is not a method reference, for
                    // example a loaded constant, which leaves the read flagged.
                    var memberReference = match.Instruction.Next.Next.Operand as MethodReference;
                    if (memberReference != null && memberReference.DeclaringType != null)
                    {
                        // Only the second following instruction is examined, so an index that
                        // takes more than one instruction to load, such as list.Items[i + 1], is
                        // reported like a plain Items read.
                        if (memberReference.Name.Equals("get_Item")
                            && memberReference.DeclaringType.FullName.Equals("Microsoft.SharePoint.SPListItemCollection"))
                        {
                            hasIndexerNext = true;
                        }
                    }
                }
                if (!hasIndexerNext)
                {
                    // {0} receives the formatted get_Items call site.
                    var message = string.Format(this.MessageTemplate(), match.FormattedForMessage);
                    this.Notify(assembly, message, match.ImproveSummary(assembly.GetSummary()), notifications,
                                match.GetSuppressMessageInfo());
                }
            }
        }
    }
}
