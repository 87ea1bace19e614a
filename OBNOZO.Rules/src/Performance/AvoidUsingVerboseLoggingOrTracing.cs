/*
 * Scans every method body for virtual calls whose target signature mentions TraceSeverity. For
 * each TraceSeverity parameter, it walks back from the call to the instruction taken as the loader
 * of that argument. When that instruction is a short integer constant load of 100, the call is
 * reported. Unlike the other assembly checks, each notification is built on the spot from the
 * method and the instruction, and its suppression info comes from the containing method.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System;
using System.Collections.Generic;
using System.Linq;
using Mono.Cecil;
using ParameterDefinition = Mono.Cecil.ParameterDefinition;
using OBNOZO.Sdk.Model.Extensions;
using Mono.Cecil.Cil;

namespace OBNOZO.Rules.Performance
{
    [RuleMetadata(typeof(PerformanceGroup), CheckId = "SPC220202"
        , DisplayName = @"Avoid Verbose Logging/Tracing in production code"
        , Description =  @"Verbose logging, or tracing information, can lead to huge log files which affect the performance."
        , DefaultSeverity = Severity.Warning
        , SharePointVersion = new string[] { "14", "15", "16" }
        , Resolution = @"Do not set tracing or logging severity to Verbose. Keep the default logging setting as it is, or change the Verbose setting."
		, Message = @"Disable Verbose, or change logging severity in {0}"
        , Links = new String[] {"Custom Solution Developer's Guide Appendix - Appendix D: Rules Enforced by MSOCAF", "http://technet.microsoft.com/en-us/library/dn600234.aspx#BKMK_Appendix", "Trace and Event Log Severity Levels"
        , "http://msdn.microsoft.com/en-us/library/office/ff604025%28v=office.14%29.aspx" }
		)]
    public class AvoidUsingVerboseLoggingOrTracing
        : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            List<CodeInstruction> instructions = new List<CodeInstruction>();
            // Methods without a body, such as abstract or extern ones, have no instructions to
            // scan.
            foreach (var m in assembly.AllMethodDefinitions().Where(x => x.HasBody))
            {
                // Only callvirt instructions count. FullName holds the whole signature, including
                // parameter and return types, so any method taking or returning TraceSeverity
                // matches. ToList fixes the set of calls before the inner loop runs.
                foreach (var invocation in m.Body.Instructions.Select(instruction => new { instruction, methodReference = instruction.Operand as MethodReference }).Where(pair => pair.methodReference != null && pair.instruction.OpCode.Value == Mono.Cecil.Cil.OpCodes.Callvirt.Value && pair.methodReference.FullName.Contains("Microsoft.SharePoint.Administration.TraceSeverity")).Select(pair => pair.instruction).ToList())
                {
                    MethodReference met = (invocation.Operand as MethodReference);
                    if (met != null)
                    {
                        // A call with several TraceSeverity parameters is checked once per such
                        // parameter, so it can be reported more than once.
                        foreach (ParameterDefinition p in met.Parameters.Where(x => x.ParameterType.FullName == "Microsoft.SharePoint.Administration.TraceSeverity"))
                        {
                            // Walking back from the call, the arguments after this parameter are
                            // passed over whole, however many instructions build each of them, so
                            // loadCount ends on the last instruction of this parameter's argument.
                            int number = met.Parameters.Count - 1 - p.Index;
                            Instruction loadCount = invocation.Previous;
                            while (number > 0 && loadCount != null)
                            {
                                number -= StackDelta(loadCount);
                                loadCount = loadCount.Previous;
                            }
                            // Only the short form Ldc_I4_S is matched, so a constant loaded with
                            // any other opcode is not reported.
                            if (loadCount != null && loadCount.OpCode.Value == OpCodes.Ldc_I4_S.Value && loadCount.Operand != null)
                            {
                                // The operand is converted to sbyte and compared with the sbyte
                                // constant 100, and only an exact match raises a notification.
                                if (Convert.ToSByte(loadCount.Operand).Equals(((sbyte)100)))
                                {
                                    var instand = new CodeInstruction(m, invocation);
                                    string message = String.Format(this.MessageTemplate(), instand.FormattedForMessage);
                                    Notify(assembly, message, instand.ImproveSummary(assembly.GetSummary()), notifications, m.GetSuppressMessageInfo());
                                }
                            }
                        }
                    }
                }
            }
        }

        // Values an instruction leaves on the stack less those it takes; each part of a
        // behaviour's name stands for one value (Popi_popi takes two). A call takes its
        // arguments, and its instance unless it creates it, and leaves its result, if any.
        private static int StackDelta(Instruction instruction)
        {
            var method = instruction.Operand as IMethodSignature;
            StackBehaviour pop = instruction.OpCode.StackBehaviourPop, push = instruction.OpCode.StackBehaviourPush;
            int taken = pop == StackBehaviour.Varpop ? (method == null ? 0 : method.Parameters.Count + (method.HasThis && instruction.OpCode.Code != Code.Newobj ? 1 : 0))
                : pop == StackBehaviour.Pop0 || pop == StackBehaviour.PopAll ? 0 : pop.ToString().Split('_').Length;
            int left = push == StackBehaviour.Varpush ? (method == null || method.ReturnType.FullName == "System.Void" ? 0 : 1)
                : push == StackBehaviour.Push0 ? 0 : push.ToString().Split('_').Length;
            return left - taken;
        }
    }
}
