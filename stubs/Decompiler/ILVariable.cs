/*
 * Stand-in for the decompiler 2.x ILVariable annotation: name and Cecil type of the local variable or
 * parameter an identifier stands for, put on identifiers by AstBuilder.
 */
using Mono.Cecil;

namespace ICSharpCode.Decompiler.ILAst
{
    internal class ILVariable
    {
        public string Name { get; set; }

        public TypeReference Type { get; set; }
    }
}
