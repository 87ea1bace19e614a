/*
 * Reports code that turns on object tracking in a LINQ DataContext by writing the literal true.
 * Each call to the ObjectTrackingEnabled setter in a SharePoint-referencing assembly is checked
 * against the instruction just before it. Only a push of constant 1 counts as a hit.
 */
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
        CheckId = "SPC050228",
        DisplayName = "Do not enable ObjectTracking in Linq.DataContext",
        Description = "If your code only queries lists, rather than adding, deleting, or editing list items, then you can turn off object change tracking. Doing so will improve performance. Set the ObjectTrackingEnabled property to false.",
        DefaultSeverity = Severity.Info,
        SharePointVersion = new string[] {"12", "14", "15", "16" },
        Message = "Do not enable ObjectTracking in Linq.DataContext in {0}. For best performance with queries, set ObjectTrackingEnabled to false.",
        Resolution = "Set the ObjectTrackingEnabled property to false.\r\n<code>using (DataContext teamSite = new DataContext(SPContext.Current.Web.Url))\r\n{\r\n   teamSite.ObjectTrackingEnabled = false;\r\n   ...\r\n}\r\n</code>",
        Links = new string[] {"How to: Query Using LINQ to SharePoint", "http://msdn.microsoft.com/en-us/library/ee538250.aspx" })]
    public class DoNotEnableObjectTrackingInLinqDataContext : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Without a SharePoint reference the assembly is not scanned at all.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // All setter calls are gathered first, whatever value they write. The value is judged
            // below.
            foreach (CodeInstruction partSJ in assembly.MethodInvocationInstructions("System.Data.Linq.DataContext", "set_ObjectTrackingEnabled").ToList<CodeInstruction>())
            {
                // A setter call with no preceding instruction cannot show its argument and is
                // skipped.
                if (partSJ.Instruction.Previous != null)
                {
                    // Example: ctx.ObjectTrackingEnabled = true compiles to a load of ctx, then
                    // ldc.i4.1, then the setter call, so it is reported. Writing false pushes
                    // ldc.i4.0 and writing a variable pushes a local load, so neither is reported.
                    if (partSJ.Instruction.Previous.OpCode.Name == "ldc.i4.1")
                    {
                        var strMessage = string.Format(this.MessageTemplate(), partSJ.FormattedForMessage);
                        Notify(assembly, strMessage, partSJ.ImproveSummary(assembly.GetSummary(true)), notifications, partSJ.GetSuppressMessageInfo());
                    }
                }
            }
        }
    }
}
