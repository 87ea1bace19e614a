/*
 * Reports reads of SPList.Items, and calls to GetItemById or GetItems, that sit inside a loop. A
 * call counts as inside a loop when some later instruction in the same method is one of the listed
 * branches and its target lies before the call's offset, that is, a backward jump over the call.
 * Each call is reported at most once.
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
    [RuleMetadata(typeof(PerformanceGroup), CheckId = "SPC220203"
        , DisplayName = @"Do not retrieve SPListItemCollection inside loop"
        , Description = @"Do not retrieve SPListItemCollection inside loop. Iterating through items of Sharepoint List, in every loop, if we request a new SPListItemCollection object when accessing the Items property. The Items property is not cached and therefore always requests all items from the database over and over again."
        , Message = @"SPListItemCollection is retrived in the {0} insde the loop. SPListItemCollection to be retrieved before iterating through the loop"
        , DefaultSeverity = Severity.Error
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Resolution = @"SPListItemCollection to be retrieved before iterating through the loop."
        , Links = new String[] {"Custom Solution Developer's Guide Appendix - Appendix D: Rules Enforced by MSOCAF", "http://technet.microsoft.com/en-us/library/dn600234.aspx#BKMK_AppendixD" })]
    public class DoNotRetrieveListItemsInLoop
        : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            List<CodeInstruction> instructions = new List<CodeInstruction>();
            // All three lookups are gathered into one list, so every matched call is checked the
            // same way, whichever member it used.
            instructions.AddRange(assembly.MethodInvocationInstructions("Microsoft.SharePoint.SPList", "get_Items").ToList());
            instructions.AddRange(assembly.MethodInvocationInstructions("Microsoft.SharePoint.SPList", "GetItemById").ToList());
            instructions.AddRange(assembly.MethodInvocationInstructions("Microsoft.SharePoint.SPList", "GetItems").ToList());

            // These are the opcode values of the branch forms treated as loop back-jumps. Brfalse
            // is not in the set.
            List<int> loops = new List<int>();
            loops.Add(Mono.Cecil.Cil.OpCodes.Br.Value);
            loops.Add(Mono.Cecil.Cil.OpCodes.Br_S.Value);
            loops.Add(Mono.Cecil.Cil.OpCodes.Brtrue_S.Value);
            loops.Add(Mono.Cecil.Cil.OpCodes.Brtrue.Value);
            loops.AddRange(new OpCode[] {
                Mono.Cecil.Cil.OpCodes.Beq, Mono.Cecil.Cil.OpCodes.Beq_S, Mono.Cecil.Cil.OpCodes.Bne_Un, Mono.Cecil.Cil.OpCodes.Bne_Un_S,
                Mono.Cecil.Cil.OpCodes.Bge, Mono.Cecil.Cil.OpCodes.Bge_S, Mono.Cecil.Cil.OpCodes.Bge_Un, Mono.Cecil.Cil.OpCodes.Bge_Un_S,
                Mono.Cecil.Cil.OpCodes.Bgt, Mono.Cecil.Cil.OpCodes.Bgt_S, Mono.Cecil.Cil.OpCodes.Bgt_Un, Mono.Cecil.Cil.OpCodes.Bgt_Un_S,
                Mono.Cecil.Cil.OpCodes.Ble, Mono.Cecil.Cil.OpCodes.Ble_S, Mono.Cecil.Cil.OpCodes.Ble_Un, Mono.Cecil.Cil.OpCodes.Ble_Un_S,
                Mono.Cecil.Cil.OpCodes.Blt, Mono.Cecil.Cil.OpCodes.Blt_S, Mono.Cecil.Cil.OpCodes.Blt_Un, Mono.Cecil.Cil.OpCodes.Blt_Un_S
            }.Select(o => (int)o.Value));

            foreach (var i in instructions)
            {
                // The call's offset is kept so that later branches can be compared against it
                // after mainInstruction moves on.
                int mainInstructionOffset = i.Instruction.Offset;

                var mainInstruction = i.Instruction;
                bool breakOut = false;
                // The scan walks forward to the end of the method body, or stops at the first
                // matching branch.
                while (mainInstruction.Next != null && !breakOut)
                {
                    mainInstruction = mainInstruction.Next;
                    // A branch matches when its target offset is below the call's offset. For a
                    // call at 0x20 and a later br.s at 0x40 targeting 0x10, the call is reported.
                    // If the target is 0x30, which lies after the call, it is not.
                    if (mainInstruction != null)
                    {
                        // Check for loops
                        if (loops.Contains(mainInstruction.OpCode.Value)
                            && (mainInstruction.Operand as Instruction).Offset < mainInstructionOffset)
                        {
                            string message = String.Format(this.MessageTemplate(), i.FormattedForMessage);
                            Notify(assembly, message, i.ImproveSummary(assembly.GetSummary()), notifications, i.GetSuppressMessageInfo());

                            // Stopping here keeps a call inside nested loops from being reported
                            // once for each enclosing backward jump.
                            breakOut = true;
                        }
                    }
                }
            }
        }


    }
}
