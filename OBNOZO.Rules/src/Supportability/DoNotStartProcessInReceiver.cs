/*
 * Reports Process.Start calls inside SharePoint feature and event receiver classes. For each
 * receiver base type in the list, Visit takes the assembly's types derived from it. It then
 * searches their code for calls to Start on System.Diagnostics.Process. Each notification names
 * the call and the receiver type.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Supportability
{
    [RuleMetadata(typeof(SupportabilityGroup), CheckId = "SPC030206",
        DisplayName = "Do not start Process.Start in a feature and event receiver",
        Description =
            "Do not start a new process in a feature and event receiver. Sometimes this may be used to run PowerShell or a batch command but this can bring the execution into timeout issues, block the process e.g. in case of errors or opening message boxes.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15", "16" }, Message = "Do not run Process.Start in {0}, Type '{1}'",
        Resolution = @"Remove the instruction to start a new process. If you want to run PowerShell convert the powershell code to managed code and include it in the receiver."
        )]
    public class DoNotStartProcessInReceiver : Rule<AssemblyFile>
    {
        // Only classes derived from one of these full type names are inspected, so a Process.Start
        // call elsewhere in the assembly is not reported by this rule.
        private string[] baseTypes = new[]
                                         {
                                             "Microsoft.SharePoint.SPFeatureReceiver",
                                             "Microsoft.SharePoint.SPItemEventReceiver",
                                             "Microsoft.SharePoint.SPListEventReceiver",
                                             "Microsoft.SharePoint.SPWebEventReceiver",
                                             "Microsoft.SharePoint.SPEmailEventReceiver"
                                         };

        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // No search runs when AssemblyReferencesSharePointAssembly is false for the assembly.
            if (!target.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // Types are visited base type by base type, so notifications are grouped by receiver
            // kind in list order.
            foreach (var baseType in baseTypes)
            {
                foreach (var type in target.TypesThatDerivesFromType(baseType))
                {
                    // Only the declaring type and the method name are passed, with no parameter
                    // list.
                    foreach (var instruction in type.MethodInvocationInstructions("System.Diagnostics.Process", "Start"))
                    {
                        // {0} is the formatted call and {1} the short name of the receiver type
                        // that contains it.
                        var message = string.Format(this.MessageTemplate(), instruction.FormattedForMessage, type.Name);

                        this.Notify(target, message, instruction.ImproveSummary(target.GetSummary()), notifications,
                                    instruction.GetSuppressMessageInfo());
                    }
                }
            }
        }
    }
}
