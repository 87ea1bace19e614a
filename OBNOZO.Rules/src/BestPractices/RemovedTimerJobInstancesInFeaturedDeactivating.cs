/*
 * Reports code that changes developer dashboard settings without wrapping them in a monitored
 * scope. Visit checks each method for two signals. The first is a set_DisplayLevel call on
 * SPDeveloperDashboardSettings whose previous instruction has opcode value 23 or 24. The second is
 * any SPPersistedObject.Update call. When a method shows both and never constructs an
 * SPMonitoredScope, its set_DisplayLevel calls are collected, and after the scan each one becomes
 * a notification.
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
    [RuleMetadata(typeof(BestPracticesGroup), CheckId = "SPC050251",
        DisplayName = "Use SPMonitoredScope with Developer Dashboard, on all custom code",
        Description = "When enabling developer dashboard feature in SharePoint 2010, in order to get all of the custom code included in the developer dashboard output, wrap it in a monitored scope.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "14", "15", "16" }, Message = "Wrap custom code with Monitored scope in {0}",
        Resolution = "Use SPMonitoredScope to wrap the code so that the performance measures for the web-part can be tracked in Developer Dashboard in SharePoint.\r\n\r\nvoid GoodExampleOfUsage()\r\n{\r\n\tusing (new SPMonitoredScope(\"My Scope Name\"))\r\n\t{\r\n\t\tvar consoleSettings = SPWebService.ContentService.DeveloperDashboardSettings;\r\n\t\tconsoleSettings.DisplayLevel = SPDeveloperDashboardLevel.OnDemand;\r\n\t\tconsoleSettings.RequiredPermissions = Microsoft.SharePoint.SPBasePermissions.EmptyMask;\r\n\t\tconsoleSettings.TraceEnabled = true;\r\n\t\tconsoleSettings.Update();\r\n\t}\r\n}",
        Links = new[]
        {
            "Custom Solution Developer's Guide Appendix - Appendix D: Rules Enforced by MSOCAF",
            "http://technet.microsoft.com/en-us/library/dn600234.aspx#BKMK_AppendixD"
        })]
    public class RemovedTimerJobInstancesInFeaturedDeactivating : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Assemblies for which AssemblyReferencesSharePointAssembly is false are skipped
            // before any method is scanned.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            var result = new List<CodeInstruction>();

            // get all code instructions which belong to an AssemblyDefinition
            foreach (var methodDefinition in assembly.AllMethodDefinitions())
            {
                // count is reset for every method, so a setter in one method and an Update in
                // another never add up to 2.
                var count = 0;
                // ToArray is used because the array is tested with Any and then added to result in
                // full.
                var displayLevelInstructions = methodDefinition.InstructionsThatInvokeMethodOnType(
                    "Microsoft.SharePoint.Administration.SPDeveloperDashboardSettings",
                    "set_DisplayLevel").ToArray();

                // Only one setter call needs a previous instruction with opcode value 23 or 24,
                // yet when it has one, every setter call in the method is later reported, not just
                // that one.
                if (displayLevelInstructions.Any(x => x.Instruction.Previous.OpCode.Value.Equals(OpCodes.Ldc_I4_1.Value)
                                                      || x.Instruction.Previous.OpCode.Value.Equals(OpCodes.Ldc_I4_2.Value)))
                    count++;

                // Any Update call on SPPersistedObject counts, whether it comes before or after
                // the setter.
                if (methodDefinition.InstructionsThatInvokeMethodOnType(
                    "Microsoft.SharePoint.Administration.SPPersistedObject", "Update").Any())
                    count++;
                if ((count == 2))
                {
                    // A single SPMonitoredScope construction anywhere in the method clears all its
                    // setter calls, whether or not they fall inside that scope.
                    if (!methodDefinition.InvokesConstructorOnType("Microsoft.SharePoint.Utilities.SPMonitoredScope"))
                        result.AddRange(displayLevelInstructions);
                }
            }

            // Reporting waits until every method is scanned and follows the order in which calls
            // were collected.
            foreach (var instruction in result)
            {
                // {0} receives the instruction's formatted text; the same instruction refines the
                // assembly summary and supplies the suppression info.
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
