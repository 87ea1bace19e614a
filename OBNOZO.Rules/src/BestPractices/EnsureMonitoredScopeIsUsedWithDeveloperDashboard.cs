/*
 * Looks, method by method, for code that sets the developer dashboard DisplayLevel to a constant 1
 * or 2 and also calls Update. Such code is reported when the same method never constructs an
 * SPMonitoredScope. Setter instructions from offending methods are gathered across all methods
 * first, and only then turned into notifications. The scope check is per method, so a scope opened
 * in a caller does not count.
 */
using Mono.Cecil.Cil;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System.Collections.Generic;
using System.Linq;

namespace OBNOZO.Rules.BestPractices
{
    /// <summary>
    /// This rule checks if the monitored scope is used when enabling developer dashboard.
    /// </summary>
    [RuleMetadata(typeof(BestPracticesGroup), CheckId = "SPC050251",
        DisplayName = "Use SPMonitoredScope with Developer Dashboard, on all custom code",
        Description = "When enabling developer dashboard feature in SharePoint 2010, in order to get all of the custom code included in the developer dashboard output, wrap it in a monitored scope.",
        DefaultSeverity = Severity.CriticalWarning,
        SharePointVersion = new[] { "14", "15" ,"16"},
        Message = "Wrap custom code with Monitored scope in {0}",
        Resolution = @"Use SPMonitoredScope to wrap the code so that the performance measures for the web-part can be tracked in Developer Dashboard in SharePoint.

void GoodExampleOfUsage()
{
	using (new SPMonitoredScope(""My Scope Name""))
	{
		var consoleSettings = SPWebService.ContentService.DeveloperDashboardSettings;
		consoleSettings.DisplayLevel = SPDeveloperDashboardLevel.OnDemand;
		consoleSettings.RequiredPermissions = Microsoft.SharePoint.SPBasePermissions.EmptyMask;
		consoleSettings.TraceEnabled = true;
		consoleSettings.Update();
	}
}",
        Links = new[] { "Custom Solution Developer's Guide Appendix - Appendix D: Rules Enforced by MSOCAF", "http://technet.microsoft.com/en-us/library/dn600234.aspx#BKMK_AppendixD" })]
    public class EnsureMonitoredScopeIsUsedWithDeveloperDashboard : Rule<AssemblyFile>
    {
        /// <summary>
        /// Visits the specified target.
        /// </summary>
        /// <param name="assembly">The target.</param>
        /// <param name="notifications">The notifications.</param>
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            if (!assembly.AssemblyReferencesSharePointAssembly())
                return;

            // Holds setter instructions from offending methods; reporting waits until every method
            // has been checked.
            var codeInstructions = new List<CodeInstruction>();

            foreach (var method in assembly.AllMethodDefinitions())
            {
                // Counts how many of the two conditions the current method meets. Each condition
                // adds at most one, however many matching calls there are.
                var found = 0;

                var displayLevelMethodInvocations = method.InstructionsThatInvokeMethodOnType("Microsoft.SharePoint.Administration.SPDeveloperDashboardSettings", "set_DisplayLevel");
                // Reuses the sequence when it is already an array, otherwise copies it once. It
                // can then be tested here and added to the results later without running the query
                // twice.
                var ciArray = displayLevelMethodInvocations as CodeInstruction[] ?? displayLevelMethodInvocations.ToArray();
                // Only the instruction immediately before the setter call is inspected. A level
                // passed in a variable or as a computed value is not matched.
                if (ciArray.Any(x => x.Instruction.Previous.OpCode.Value.Equals(OpCodes.Ldc_I4_1.Value) // Indicates integer 1 => OnDemand
                                || x.Instruction.Previous.OpCode.Value.Equals(OpCodes.Ldc_I4_2.Value))) // Indicates integer 2 => On + Initial
                {
                    found++;
                }

                // Any Update call on SPPersistedObject in the method satisfies this, whatever
                // object it is made on and whether or not it follows the setter.
                if (method.InstructionsThatInvokeMethodOnType("Microsoft.SharePoint.Administration.SPPersistedObject", "Update").Any())
                {
                    found++;
                }

                // Example: a method with DisplayLevel = OnDemand and settings.Update() and no
                // SPMonitoredScope gets found == 2 and is reported. The same body inside using
                // (new SPMonitoredScope(...)) is not. A method with found == 1 is never reported.
                if (found == 2 && !method.InvokesConstructorOnType("Microsoft.SharePoint.Utilities.SPMonitoredScope"))
                {
                    // All DisplayLevel setter calls of the method are added, not only those that
                    // passed the constant test.
                    codeInstructions.AddRange(ciArray);
                }
            }

            // One notification per collected setter instruction.
            foreach (var ci in codeInstructions)
            {
                var message = string.Format(this.MessageTemplate(), ci.FormattedForMessage);

                Notify(assembly,
                       message,
                       ci.ImproveSummary(assembly.GetSummary()),
                       notifications,
                       ci.GetSuppressMessageInfo());
            }
        }
    }
}
