/*
 * Reports calls to Type member lookups (GetMethods, GetMethod, GetProperties, GetProperty,
 * GetMembers, GetMember) whose BindingFlags include NonPublic, but only in assemblies that
 * reference a SharePoint assembly. Visit gathers every call site for each lookup name, and
 * CheckInstruction reads the integer constant pushed just before each call.
 */
using Mono.Cecil;
using Mono.Cecil.Cil;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System;
using System.Linq;
using System.Reflection;

namespace OBNOZO.Rules.Supportability
{
    [RuleMetadata(typeof(SupportabilityGroup), 
        CheckId = "SPC030202",
        DisplayName = "Do not access SharePoint API via reflection",
        Description = "It is not supported to access non public properties or methods of the SharePoint API, e.g. via reflection.",
        DefaultSeverity = Severity.Warning, 
        SharePointVersion = new string[] { AllVersions.v12, AllVersions.v14, AllVersions.v15, AllVersions.v16 },
        Message = "Do not access SharePoint API via reflection in {0}.",
        Resolution = "Remove the statement for accessing the SharePoint API via a reflection call.",
        Remarks = "The rule can lead to wrong results. The rule checks for appearances of Type.GetMethod(), Type.GetProperty(), Type.GetMethods(), " + 
        "Type.GetProperties() with BindingFlags.NonPublic and checks if the assembly references SharePoint assemblies. This indicates a non allowed access to a " + 
        "non public property or method. The rule cannot check if this operation has been applied for the SharePoint API but assumes that.")]
    public class DoNotUseReflectionToAccessSharePointAPI : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // Assemblies with no SharePoint reference are skipped whole, so their reflection calls
            // are never reported.
            if (target.AssemblyReferencesSharePointAssembly() == false)
                return;

            foreach (var instruction in target.MethodInvocationInstructions("System.Type", "GetMethods").ToList())
            {
                CheckInstruction(instruction, target, notifications);
            }
            foreach (var instruction in target.MethodInvocationInstructions("System.Type", "GetMethod").ToList())
            {
                CheckInstruction(instruction, target, notifications);
            }
            foreach (var instruction in target.MethodInvocationInstructions("System.Type", "GetProperties").ToList())
            {
                CheckInstruction(instruction, target, notifications);
            }
            foreach (var instruction in target.MethodInvocationInstructions("System.Type", "GetProperty").ToList())
            {
                CheckInstruction(instruction, target, notifications);
            }
            foreach (var instruction in target.MethodInvocationInstructions("System.Type", "GetMembers").ToList())
            {
                CheckInstruction(instruction, target, notifications);
            }
            foreach (var instruction in target.MethodInvocationInstructions("System.Type", "GetMember").ToList())
            {
                CheckInstruction(instruction, target, notifications);
            }
        }

        // Only the instruction directly before the call is examined, so the flags are seen only
        // when they are the last argument pushed, as in GetMethod(name, flags).
        private void CheckInstruction(CodeInstruction codeInstruction, AssemblyFile target, NotificationCollection notifications)
        {
            if (codeInstruction.Instruction == null)
                return;

            if (codeInstruction.Instruction.Previous == null)
                return;

            // Short forms such as ldc.i4.4 carry their value in the opcode and have no operand, so
            // they end here.
            if (codeInstruction.Instruction.Previous.Operand == null)
                return;

            OpCode code = codeInstruction.Instruction.Previous.OpCode;

            // Matches ldc.i4 and ldc.i4.s. Flags held in a variable are loaded by other opcodes
            // and are not recognised.
            if (code.Name.StartsWith("ldc.i4"))
            {
                BindingFlags flags;

                // The operand text parses as a numeric BindingFlags value. For example, Instance
                // (4) | NonPublic (32) compiles to the constant 36, which parses to flags
                // containing NonPublic and is reported.
                if (Enum.TryParse(codeInstruction.Instruction.Previous.Operand.ToString(), out flags))
                {
                    if (flags.HasFlag(BindingFlags.NonPublic))
                    {
                        string message = string.Format(this.MessageTemplate(), codeInstruction.FormattedForMessage);
                        // The summary is narrowed to the call site, and suppression data comes
                        // from the call site rather than from the whole assembly.
                        this.Notify(target, message, codeInstruction.ImproveSummary(target.GetSummary()), notifications, codeInstruction.GetSuppressMessageInfo());
                    }
                }
            }
        }
    }
}
