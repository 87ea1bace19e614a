/*
 * Stand-in for the decompiler 2.x TypeInformation annotation: the Cecil type of an expression, put
 * on the expressions of the decompiled tree by AstBuilder.
 */
using Mono.Cecil;

namespace ICSharpCode.Decompiler.Ast
{
    internal class TypeInformation
    {
        public TypeInformation(TypeReference inferredType)
        {
            InferredType = inferredType;
        }

        public TypeReference InferredType { get; private set; }
    }
}
