/*
 * Flags the chained folder.Files.Count pattern by checking pairs of instructions. A Count getter
 * call is kept only when the instruction just before it is a call to SPFolder.get_Files.
 * Assemblies without a SharePoint reference are skipped, and each matching pair yields one
 * notification.
 */
using System;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model.Extensions;
using Mono.Cecil;

namespace OBNOZO.Rules.Performance
{
    [RuleMetadata(typeof(BestPracticesGroup),
        CheckId = "SPC050230",
        DisplayName = "Do not call SPFolder.Files.Count",
        Description = "Do not call SPFolder.Files.Count. Use SPFolder.ItemCount instead.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new string[] {"12", "14", "15", "16" },
        Message = "Do not use SPFolder.Files.Count in {0}. Use SPFolder.ItemCount instead.",
        Resolution = "Replace calls to SPFolder.Files.Count with SPFolder.ItemCount. \r\n<strong>Bad Practice</strong> \r\n<code>SPFolder folder = SPContext.Current.Web.GetFolder(\"/folder1\"); \r\nint count = <b>folder.Items.Count</b>; \r\n</code>" +
            "<strong>Good Practice</strong> \r\n<code>SPFolder folder = SPContext.Current.Web.GetFolder(\"/folder1\"); \r\nint count = <b>folder.ItemCount</b>; \r\n</code>",
        Links = new string[] { "Best Practices: Common Coding Issues When Using the SharePoint Object Model", "http://msdn.microsoft.com/en-us/library/bb687949(office.12).aspx#WorkingWithFoldersLists" })]
    public class DoNotUseSPFolderItemsCount : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Without a SharePoint reference there is nothing to match, so the method returns with
            // no notifications.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // Count is matched on SPBaseCollection, so this list holds Count calls on any
            // collection of that type. The previous-instruction check below narrows it to file
            // collections.
            var codeInstructions = assembly.MethodInvocationInstructions("Microsoft.SharePoint.SPBaseCollection", "get_Count").ToList();
            foreach (var ins in codeInstructions)
            {
                // The first instruction of a method body has no Previous, so it cannot be the
                // second half of a pair.
                if (ins.Instruction.Previous != null)
                {
                    // Only a member operand can name get_Files, so loads of locals or constants
                    // fail here. Example: var files = folder.Files; files.Count puts a local load
                    // between the two calls and is not reported.
                    if (ins.Instruction.Previous.Operand is MemberReference)
                    {
                        // This is an exact full-name comparison. folder.Files.Count compiles to
                        // the get_Files call directly followed by the Count call, so it matches.
                        if ((ins.Instruction.Previous.Operand as MemberReference).FullName ==
                            "Microsoft.SharePoint.SPFileCollection Microsoft.SharePoint.SPFolder::get_Files()")
                        {
                            // The message gets one argument, the call's formatted location, for
                            // {0}.
                            var message = string.Format(this.MessageTemplate(), ins.FormattedForMessage);
                            Notify(assembly, message, ins.ImproveSummary(assembly.GetSummary(true)), notifications,
                                   ins.GetSuppressMessageInfo());
                        }
                    }
                }
            }
        }
    }
}
