/*
 * Decompiles one method, field or property of an assembly model to C# source text, laid out with
 * the Allman options the line search uses. The module is decompiled as it is in memory, so a body
 * changed for a line search (see CodeInstruction) shows the change.
 */
using System.IO;
using System.Runtime.CompilerServices;
using ICSharpCode.Decompiler;
using ICSharpCode.Decompiler.Ast;
using ICSharpCode.Decompiler.CSharp.OutputVisitor;
using Mono.Cecil;

namespace OBNOZO.Sdk.Model.Extensions
{
    public static class Decompiler
    {
        /// <summary>
        /// The last text decompiled for each method.
        /// </summary>
        private static readonly ConditionalWeakTable<MethodDefinition, string> methodSources = new ConditionalWeakTable<MethodDefinition, string>();

        /// <summary>
        /// With useCache, a text decompiled before for the method is returned again; without it the
        /// method is decompiled afresh, as a caller that has just changed the body needs.
        /// </summary>
        public static string DecompileMethod(MethodDefinition methodDefinition, bool useCache)
        {
            string source;
            if (useCache && methodSources.TryGetValue(methodDefinition, out source))
            {
                return source;
            }
            source = Decompile(methodDefinition.Module, methodDefinition.DeclaringType, builder => builder.AddMethod(methodDefinition));
            methodSources.Remove(methodDefinition);
            methodSources.Add(methodDefinition, source);
            return source;
        }

        public static string DecompileField(FieldDefinition fieldDefinition)
        {
            return Decompile(fieldDefinition.Module, fieldDefinition.DeclaringType, builder => builder.AddField(fieldDefinition));
        }

        public static string DecompileProperty(PropertyDefinition propertyDefinition)
        {
            return Decompile(propertyDefinition.Module, propertyDefinition.DeclaringType, builder => builder.AddProperty(propertyDefinition));
        }

        private static string Decompile(ModuleDefinition module, TypeDefinition declaringType, System.Action<AstBuilder> add)
        {
            lock (module)
            {
                using (var image = new MemoryStream())
                {
                    module.Write(image);
                    image.Position = 0;
                    var builder = new AstBuilder(new DecompilerContext(module) { CurrentType = declaringType }, image);
                    add(builder);
                    return builder.SyntaxTree.ToString(FormattingOptionsFactory.CreateAllman());
                }
            }
        }
    }
}
