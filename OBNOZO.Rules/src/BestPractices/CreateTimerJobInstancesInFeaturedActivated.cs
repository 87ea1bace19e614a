/*
 * Applies the same dashboard check as the monitored-scope rule. A method is flagged when it calls
 * set_DisplayLevel on SPDeveloperDashboardSettings right after an instruction with opcode value 23
 * or 24, calls SPPersistedObject.Update, and constructs no SPMonitoredScope. All setter calls from
 * flagged methods are collected first and then reported one by one.
 */
using System.Collections.Generic;
using System.Linq;
using Mono.Cecil.Cil;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.BestPractices
{
    [RuleMetadata(typeof(BestPracticesGroup), CheckId = "SPC050252",
        DisplayName = "Timer jobs instances should be created in a Feature Activated",
        Description = "When creating a new Timer Job instance, ensure that it is created in the FeatureActivated method of a Feature Receiver.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "14", "15", "16" }, Message = "Wrap custom code with Monitored scope in {0}",
        Resolution = "Use SPMonitoredScope to wrap the code so that the performance measures for the web-part can be tracked in Developer Dashboard in SharePoint.\r\n",
        Links = new[]
        {
            "Custom Solution Developer's Guide Appendix - Appendix D: Rules Enforced by MSOCAF",
            "http://technet.microsoft.com/en-us/library/dn600234.aspx#BKMK_AppendixD"
        })]
    public class CreateTimerJobInstancesInFeaturedActivated : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Without a SharePoint reference, as judged by AssemblyReferencesSharePointAssembly,
            // the visit ends at once.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            var result = new List<CodeInstruction>();

            // get all code instructions which belong to an AssemblyDefinition
            foreach (var methodDefinition in assembly.AllMethodDefinitions())
            {
                // Each method starts from zero, so both signals must come from the same method
                // body.
                var count = 0;
                var displayLevelInstructions = methodDefinition.InstructionsThatInvokeMethodOnType(
                    "Microsoft.SharePoint.Administration.SPDeveloperDashboardSettings",
                    "set_DisplayLevel").ToArray();

                // One qualifying setter call is enough to raise count, and then all setter calls
                // of the method are kept.
                if (displayLevelInstructions.Any(x => x.Instruction.Previous.OpCode.Value.Equals(OpCodes.Ldc_I4_1.Value)
                                                      || x.Instruction.Previous.OpCode.Value.Equals(OpCodes.Ldc_I4_2.Value)))
                    count++;

                // The position of the Update call relative to the setter is not checked.
                if (methodDefinition.InstructionsThatInvokeMethodOnType(
                    "Microsoft.SharePoint.Administration.SPPersistedObject", "Update").Any())
                    count++;
                if ((count == 2))
                {
                    // Any SPMonitoredScope constructor call in the method excuses every setter
                    // call it contains.
                    if (!methodDefinition.InvokesConstructorOnType("Microsoft.SharePoint.Utilities.SPMonitoredScope"))
                        result.AddRange(displayLevelInstructions);
                }
            }

            foreach (var instruction in result)
            {
                // The formatted instruction fills the template's {0}.
                var message = string.Format(this.MessageTemplate(), instruction.FormattedForMessage);
                this.Notify(assembly,
                    message,
                    instruction.ImproveSummary(assembly.GetSummary()),
                    notifications,
                    instruction.GetSuppressMessageInfo());
            }
        }
    }
}
