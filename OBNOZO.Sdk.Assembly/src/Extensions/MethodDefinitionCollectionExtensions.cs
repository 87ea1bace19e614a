/*
 * Gathers the IL instructions of a set of methods and checks whether they reference every type
 * name in a given list.
 */
using System.Collections.Generic;
using System.Linq;
using Mono.Cecil;
using Mono.Cecil.Cil;
using Mono.Collections.Generic;

namespace OBNOZO.Sdk.Model.Extensions
{
    public static class MethodDefinitionCollectionExtensions
    {

        /// <summary>
        /// Methods without a body are skipped, and the result is a flat list of instructions in
        /// method order.
        /// </summary>
        public static Collection<Instruction> GetAllInstructions(this Collection<MethodDefinition> methodDefinitionCollection)
        {
            List<Instruction> ListInstructions = new List<Instruction>();

            foreach (var methodDefinition in methodDefinitionCollection.Where(md => md.HasBody))
            {
                ListInstructions.AddRange(methodDefinition.Body.Instructions);
            }

            return new Collection<Instruction>(ListInstructions);
        }

        /// <summary>
        /// Referenced types are the declaring types of called methods plus types used directly as
        /// operands, compared by full name. The method returns true only when every list entry is
        /// found, so an empty list returns true.
        /// </summary>
        public static bool ContainsReferences(this Collection<MethodDefinition> methodCollection, List<string> typeReferenceStrings)
        {
            var Instructions = methodCollection.GetAllInstructions();

            var methodReferences = Instructions.Where(mr => mr.Operand is MethodReference);
            var typeReferences = Instructions.Where(tr => tr.Operand is TypeReference);

            var results = new List<string>();
            results.AddRange(methodReferences.Select(i => ((MethodReference)(i).Operand).DeclaringType.FullName).Distinct());
            results.AddRange(typeReferences.Select(i => ((TypeReference)i.Operand).FullName).Distinct());

            return results.Intersect(typeReferenceStrings).Count() == typeReferenceStrings.Count;
        }

    }
}
