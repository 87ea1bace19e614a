/*
 * Finds constructor calls to SPMonitoredScope inside every method named Render or OnInit in the
 * assembly and reports each one. Matches from all such methods are first gathered into one list.
 * One notification is then raised per instruction, using that instruction's own description and
 * suppression info.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System;
using System.Collections.Generic;
using System.Linq;
using Mono.Cecil;
using OBNOZO.Sdk.Model.Extensions;
using Mono.Cecil.Cil;

namespace OBNOZO.Rules.Performance
{
    [RuleMetadata(typeof(PerformanceGroup), CheckId = "SPC220201"
        , DisplayName = @"Avoid use of SPMonitoredScope in Render and OnInit methods"
        , Description =  @"To get all of the customcode included in the developer dashboard output, wrap it in a monitored scope, but avoid it using in OnInit and Render event handlers."
        , DefaultSeverity = Severity.Warning
        , SharePointVersion = new string[] { "14", "15", "16" }
        , Resolution = @"Use SPMonitoredScope to wrap the code so that the performance measures for the webpart can be tracked in Developer Dashboard in SharePoint 2010/2013. But avoid using SPMonitoredScope in OnInit and Render event handlers."
        , Links = new String[] {"Custom Solution Developer's Guide Appendix - Appendix D: Rules Enforced by MSOCAF", "http://technet.microsoft.com/en-us/library/dn600234.aspx#BKMK_AppendixD" }
		, Message = @"Do not wrap {0} with a monitored scope")]
    public class AvoidMonitoredScopeInOnInitAndRender
        : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            List<CodeInstruction> instructions = new List<CodeInstruction>();

            // Methods are matched by name only. A Render or OnInit method on any type, with any
            // signature, is scanned, and each overload of the same name is scanned separately.
            foreach (var m in assembly.AllMethodDefinitions().Where(x => x.Name == "Render" || x.Name == "OnInit"))
            {
                // Each constructor call is a separate entry, so a method that creates two scopes
                // gives two notifications.
                instructions.AddRange(m.InstructionsThatInvokeMethodOnType("Microsoft.SharePoint.Utilities.SPMonitoredScope", ".ctor"));
            }

            // notify
            foreach (var i in instructions)
            {
                string message = String.Format(this.MessageTemplate(), i.FormattedForMessage);
                // ImproveSummary combines the assembly summary with the instruction. The
                // suppression info comes from the instruction rather than from the containing
                // method.
                Notify(assembly, message, i.ImproveSummary(assembly.GetSummary()), notifications, i.GetSuppressMessageInfo());
            }
        }
    }
}
