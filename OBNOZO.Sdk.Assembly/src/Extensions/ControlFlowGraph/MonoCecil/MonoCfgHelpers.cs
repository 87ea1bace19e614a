/*
 * Measures on the IL of a method that the control flow graph needs.
 */
using System.Linq;
using Mono.Cecil;
using Mono.Cecil.Cil;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.MonoCecil
{
    public static class MonoCfgHelpers
    {
        /// <summary>
        /// McCabe's number counted on the IL: one, plus one for each conditional branch, plus one
        /// for each target of a switch beyond its fall-through. A method without a body has 1.
        /// </summary>
        public static int CyclomaticComplexity(MethodDefinition methodDefinition)
        {
            if (methodDefinition == null || !methodDefinition.HasBody)
            {
                return 1;
            }
            var complexity = 1;
            foreach (var instruction in methodDefinition.Body.Instructions.Where(i => i.OpCode.FlowControl == FlowControl.Cond_Branch))
            {
                var targets = instruction.Operand as Instruction[];
                complexity += targets != null ? targets.Length : 1;
            }
            return complexity;
        }
    }
}
