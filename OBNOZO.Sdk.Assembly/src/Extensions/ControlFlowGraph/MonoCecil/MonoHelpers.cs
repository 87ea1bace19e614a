/*
 * Tells code the compiler generated (lambdas, iterators, anonymous types, backing accessors) from
 * code a developer wrote, by the CompilerGenerated/GeneratedCode attributes on the method or its
 * declaring types, or by the '<' the compiler puts into the names it makes up.
 */
using System.Linq;
using Mono.Cecil;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.MonoCecil
{
    public static class MonoHelpers
    {
        public static bool IsGeneratedCode(MethodReference method)
        {
            if (method.Name.Contains("<"))
            {
                return true;
            }
            MethodDefinition definition;
            try
            {
                definition = method.Resolve();
            }
            catch (AssemblyResolutionException)
            {
                definition = null;
            }
            if (definition == null)
            {
                return false;
            }
            if (IsMarkedGenerated(definition))
            {
                return true;
            }
            for (var type = definition.DeclaringType; type != null; type = type.DeclaringType)
            {
                if (type.Name.Contains("<") || IsMarkedGenerated(type))
                {
                    return true;
                }
            }
            return false;
        }

        private static bool IsMarkedGenerated(ICustomAttributeProvider provider)
        {
            return provider.HasCustomAttributes && provider.CustomAttributes.Any(a =>
                a.AttributeType.FullName == "System.Runtime.CompilerServices.CompilerGeneratedAttribute" ||
                a.AttributeType.FullName == "System.CodeDom.Compiler.GeneratedCodeAttribute");
        }
    }
}
