/*
 * Stand-in for the decompiler 2.x AstBuilder (ICSharpCode.Decompiler 2.x is not served). It hands the
 * types and methods it is given to the 10.x CSharpDecompiler, which reads the module's file, and
 * gathers the decompiled declarations into one syntax tree, one namespace block per namespace.
 * RunTransformations then puts on the nodes the Cecil objects of the module that the 2.x tree
 * carried as annotations: MethodDefinition on method, constructor, accessor and anonymous method
 * nodes, ParameterDefinition on parameters, the called MethodReference on calls and object
 * creations, PropertyReference/FieldReference on member accesses, TypeReference on types,
 * TypeInformation on expressions, ILVariable on identifiers of variables and the IL ranges. Members
 * are found through metadata tokens (definitions of the module), the operand of the IL instruction
 * a node was decompiled from, or the module's member references by name. As in 2.x, a property of
 * a type that Cecil cannot resolve stays a call of its accessor (list.set_Title(x)).
 */
extern alias ILSpy;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Metadata.Ecma335;
using ICSharpCode.Decompiler.CSharp.Syntax;
using ICSharpCode.Decompiler.ILAst;
using ILSpy::ICSharpCode.Decompiler.CSharp;
using ILSpy::ICSharpCode.Decompiler.IL;
using ILSpy::ICSharpCode.Decompiler.Metadata;
using ILSpy::ICSharpCode.Decompiler.Semantics;
using ILSpy::ICSharpCode.Decompiler.TypeSystem;
using Mono.Cecil;

namespace ICSharpCode.Decompiler.Ast
{
    internal class AstBuilder
    {
        private readonly DecompilerContext context;
        private readonly ModuleDefinition module;
        private readonly CSharpDecompiler decompiler;
        private readonly SyntaxTree syntaxTree = new SyntaxTree();

        /// <summary>
        /// The module's type and member references by Cecil full name, so that a type or member
        /// used by the code maps to the reference object the IL itself uses.
        /// </summary>
        private readonly Dictionary<string, TypeReference> typeReferences = new Dictionary<string, TypeReference>();
        private readonly ILookup<string, MemberReference> memberReferences;
        private readonly Dictionary<IType, TypeReference> convertedTypes = new Dictionary<IType, TypeReference>();

        public AstBuilder(DecompilerContext context)
            : this(context, null)
        {
        }

        /// <summary>
        /// With an image, the module is decompiled from that image (the module as written from
        /// memory, with changes made to it) instead of from its file.
        /// </summary>
        internal AstBuilder(DecompilerContext context, System.IO.Stream image)
        {
            this.context = context;
            module = context.CurrentModule;

            var file = image == null ? new PEFile(module.FullyQualifiedName) : new PEFile(module.FullyQualifiedName, image);
            var resolver = new UniversalAssemblyResolver(module.FullyQualifiedName, false, file.DetectTargetFrameworkId());
            var cecilResolver = module.AssemblyResolver as BaseAssemblyResolver;
            if (cecilResolver != null)
            {
                foreach (var directory in cecilResolver.GetSearchDirectories())
                {
                    resolver.AddSearchDirectory(directory);
                }
            }
            decompiler = new CSharpDecompiler(file, resolver, context.Settings.ToDecompilerSettings());

            foreach (var typeReference in module.GetTypeReferences())
            {
                if (!typeReferences.ContainsKey(typeReference.FullName))
                {
                    typeReferences.Add(typeReference.FullName, typeReference);
                }
            }
            memberReferences = module.GetMemberReferences().ToLookup(m => m.DeclaringType.FullName + "::" + m.Name);
        }

        public SyntaxTree SyntaxTree
        {
            get { return syntaxTree; }
        }

        public void AddType(TypeDefinition typeDefinition)
        {
            Merge(decompiler.DecompileTypes(new[] { (System.Reflection.Metadata.TypeDefinitionHandle)MetadataTokens.EntityHandle(typeDefinition.MetadataToken.ToInt32()) }));
        }

        public void AddMethod(MethodDefinition methodDefinition)
        {
            AddMember(methodDefinition);
        }

        internal void AddField(FieldDefinition fieldDefinition)
        {
            AddMember(fieldDefinition);
        }

        internal void AddProperty(PropertyDefinition propertyDefinition)
        {
            AddMember(propertyDefinition);
        }

        private void AddMember(IMemberDefinition member)
        {
            Merge(decompiler.Decompile(MetadataTokens.EntityHandle(member.MetadataToken.ToInt32())));
        }

        /// <summary>
        /// The 10.x decompiler has already run its C# transforms while decompiling; what is left is
        /// to add the Cecil annotations the analysis reads.
        /// </summary>
        public void RunTransformations()
        {
            foreach (var node in syntaxTree.Descendants.ToList())
            {
                Annotate(node);
            }
        }

        /// <summary>
        /// Builds the syntax for a Cecil type: Outer.Inner as a member type, generic arguments as
        /// type arguments, arrays as a composed type. The type itself is the annotation.
        /// </summary>
        public static AstType ConvertType(TypeReference type)
        {
            AstType result;
            var arrayType = type as Mono.Cecil.ArrayType;
            var genericInstance = type as GenericInstanceType;
            if (arrayType != null)
            {
                var composedType = new ComposedType { BaseType = ConvertType(arrayType.ElementType) };
                composedType.ArraySpecifiers.Add(new ArraySpecifier(arrayType.Rank));
                result = composedType;
            }
            else if (genericInstance != null)
            {
                result = ConvertType(genericInstance.ElementType);
                var typeArguments = result is MemberType ? ((MemberType)result).TypeArguments : ((SimpleType)result).TypeArguments;
                foreach (var argument in genericInstance.GenericArguments)
                {
                    typeArguments.Add(ConvertType(argument));
                }
            }
            else
            {
                var name = type.Name;
                if (name.Contains("`"))
                {
                    name = name.Substring(0, name.IndexOf('`'));
                }
                result = type.DeclaringType != null ? (AstType)new MemberType(ConvertType(type.DeclaringType), name) : new SimpleType(name);
            }
            result.AddAnnotation(type);
            return result;
        }

        /// <summary>
        /// Moves the declarations of a decompiled part into the tree: types into the namespace block
        /// of their namespace, a using declaration only once.
        /// </summary>
        private void Merge(SyntaxTree part)
        {
            foreach (var node in part.Children.ToList())
            {
                node.Remove();
                var namespaceDeclaration = node as NamespaceDeclaration;
                var usingDeclaration = node as UsingDeclaration;
                if (namespaceDeclaration != null)
                {
                    var existing = syntaxTree.Members.OfType<NamespaceDeclaration>().FirstOrDefault(n => n.FullName == namespaceDeclaration.FullName);
                    if (existing != null)
                    {
                        foreach (var member in namespaceDeclaration.Members.ToList())
                        {
                            member.Remove();
                            existing.Members.Add(member);
                        }
                        continue;
                    }
                }
                else if (usingDeclaration != null)
                {
                    if (syntaxTree.Members.OfType<UsingDeclaration>().Any(u => u.Namespace == usingDeclaration.Namespace))
                    {
                        continue;
                    }
                    var firstMember = syntaxTree.Members.FirstOrDefault(m => !(m is UsingDeclaration));
                    if (firstMember != null)
                    {
                        syntaxTree.InsertChildBefore(firstMember, node, SyntaxTree.MemberRole);
                        continue;
                    }
                }
                syntaxTree.Members.Add(node);
            }
        }

        private void Annotate(AstNode node)
        {
            var resolveResult = node.GetResolveResult();
            var symbol = resolveResult is MemberResolveResult ? ((MemberResolveResult)resolveResult).Member : null;
            var variable = resolveResult is ILVariableResolveResult ? ((ILVariableResolveResult)resolveResult).Variable : null;

            if (node is Expression && resolveResult != null && !(resolveResult.Type is SpecialType))
            {
                AddAnnotation(node, new TypeInformation(ToCecil(resolveResult.Type)));
            }

            var ranges = ILRanges(node);
            if (ranges.Any())
            {
                node.AddAnnotation(ranges);
            }

            if (node is EntityDeclaration && node.GetSymbol() is IMethod)
            {
                AddAnnotation(node, Lookup((IMethod)node.GetSymbol()));
            }
            else if (node is AnonymousMethodExpression || node is LambdaExpression)
            {
                var function = node.Annotation<ILFunction>();
                if (function != null)
                {
                    AddAnnotation(node, Lookup(function.Method));
                }
            }
            else if (node is ParameterDeclaration && variable != null && variable.Index.HasValue && variable.Index.Value >= 0)
            {
                var method = Lookup(variable.Function.Method) as MethodDefinition;
                if (method != null && variable.Index.Value < method.Parameters.Count)
                {
                    node.AddAnnotation(method.Parameters[variable.Index.Value]);
                }
            }
            else if (node is AstType && resolveResult is TypeResolveResult)
            {
                AddAnnotation(node, ToCecil(resolveResult.Type));
            }
            else if ((node is InvocationExpression || node is ObjectCreateExpression) && symbol is IMethod)
            {
                AddAnnotation(node, ToCecil((IMethod)symbol, node));
            }
            else if (node is MemberReferenceExpression && symbol is IField)
            {
                AddAnnotation(node, ToCecil((IField)symbol));
            }
            else if ((node is MemberReferenceExpression || node is NamedExpression) && symbol is IProperty && !((IProperty)symbol).IsIndexer)
            {
                AnnotateProperty(node, (IProperty)symbol);
            }
            else if (node is IdentifierExpression && variable != null)
            {
                node.AddAnnotation(new ICSharpCode.Decompiler.ILAst.ILVariable { Name = variable.Name, Type = ToCecil(variable.Type) });
            }

        }

        /// <summary>
        /// A property that Cecil resolves gets its PropertyDefinition, then the accessor's reference.
        /// An unresolved one is turned into the accessor call the IL makes: a.P becomes a.get_P(),
        /// and a statement a.P = v becomes a.set_P(v).
        /// </summary>
        private void AnnotateProperty(AstNode node, IProperty property)
        {
            var assignment = node.Parent as AssignmentExpression;
            var isSet = node is NamedExpression || assignment != null && node.Role == AssignmentExpression.LeftRole;
            var accessorName = (isSet ? "set_" : "get_") + property.Name;
            var accessorMethod = isSet ? property.Setter : property.Getter;
            var accessor = FindInIL(isSet && assignment != null ? assignment : node, accessorName) as MethodReference;
            if (accessor == null && accessorMethod != null)
            {
                accessor = ToCecil(accessorMethod, null) as MethodReference;
            }
            if (accessor == null)
            {
                return;
            }

            var resolved = Resolve(accessor);
            if (resolved != null)
            {
                var propertyDefinition = resolved.DeclaringType.Properties.FirstOrDefault(p => p.GetMethod == resolved || p.SetMethod == resolved);
                if (propertyDefinition != null)
                {
                    node.AddAnnotation(propertyDefinition);
                }
                node.AddAnnotation(accessor);
                return;
            }

            var memberReference = node as MemberReferenceExpression;
            if (memberReference == null || isSet && (assignment.Operator != AssignmentOperatorType.Assign || !(assignment.Parent is ExpressionStatement)))
            {
                node.AddAnnotation(accessor);
                return;
            }

            var replaced = isSet ? (AstNode)assignment : memberReference;
            var call = new InvocationExpression(new MemberReferenceExpression(memberReference.Target.Detach(), accessorName));
            if (isSet)
            {
                call.Arguments.Add(assignment.Right.Detach());
            }
            foreach (var annotation in replaced.Annotations.Where(a => !(a is ResolveResult) && !(isSet && a is TypeInformation)))
            {
                call.AddAnnotation(annotation);
            }
            call.AddAnnotation(accessor);
            replaced.ReplaceWith(call);
        }

        private static MethodDefinition Resolve(MethodReference method)
        {
            try
            {
                return method.Resolve();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Adds a Cecil object unless there is none.
        /// </summary>
        private static void AddAnnotation(AstNode node, object annotation)
        {
            if (annotation != null)
            {
                node.AddAnnotation(annotation);
            }
        }

        /// <summary>
        /// The IL offset ranges of the instructions a node was decompiled from, with those of their
        /// operands, in IL order. Ranges of nested lambdas belong to other methods and are left out.
        /// </summary>
        private static List<ILRange> ILRanges(AstNode node)
        {
            var instructions = new List<ILInstruction>();
            foreach (var instruction in node.Annotations.OfType<ILInstruction>().Where(i => !(i is ILFunction)))
            {
                CollectInstructions(instruction, instructions);
            }
            return instructions.SelectMany(i => i.ILRanges).Where(r => !r.IsEmpty).Distinct()
                .OrderBy(r => r.Start).Select(r => new ILRange { From = r.Start, To = r.End }).ToList();
        }

        private static void CollectInstructions(ILInstruction instruction, List<ILInstruction> instructions)
        {
            instructions.Add(instruction);
            foreach (var child in instruction.Children.Where(c => !(c is ILFunction)))
            {
                CollectInstructions(child, instructions);
            }
        }

        /// <summary>
        /// The operand named memberName of the IL instructions the node was decompiled from, read
        /// from the body of the Cecil method that holds them.
        /// </summary>
        private MemberReference FindInIL(AstNode node, string memberName)
        {
            foreach (var instruction in node.Annotations.OfType<ILInstruction>())
            {
                var function = instruction.Parent;
                while (function != null && !(function is ILFunction))
                {
                    function = function.Parent;
                }
                if (function == null)
                {
                    continue;
                }
                var method = Lookup(((ILFunction)function).MoveNextMethod ?? ((ILFunction)function).Method) as MethodDefinition;
                if (method == null || !method.HasBody)
                {
                    continue;
                }
                foreach (var cecilInstruction in method.Body.Instructions)
                {
                    var operand = cecilInstruction.Operand as MemberReference;
                    if (operand != null && operand.Name == memberName && cecilInstruction.Offset >= instruction.StartILOffset && cecilInstruction.Offset < instruction.EndILOffset)
                    {
                        return operand;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The Cecil definition of an entity of this module, found by its metadata token.
        /// </summary>
        private object Lookup(IEntity entity)
        {
            if (entity == null || entity.ParentModule != decompiler.TypeSystem.MainModule || entity.MetadataToken.IsNil)
            {
                return null;
            }
            return module.LookupToken(MetadataTokens.GetToken(entity.MetadataToken));
        }

        private MemberReference ToCecil(IMethod method, AstNode node)
        {
            var found = node == null ? null : FindInIL(node, method.Name);
            if (found != null)
            {
                return found;
            }
            if (!(method.DeclaringType is ParameterizedType) && method.TypeArguments.Count == 0)
            {
                var definition = Lookup(method) as MemberReference;
                if (definition != null)
                {
                    return definition;
                }
            }
            var declaringType = ToCecil(method.DeclaringType);
            var candidates = memberReferences[declaringType.FullName + "::" + method.Name].OfType<MethodReference>()
                .Where(m => m.Parameters.Count == method.Parameters.Count).ToList();
            var parameterTypes = method.Parameters.Select(p => ToCecil(p.Type).FullName).ToList();
            var match = candidates.FirstOrDefault(m => m.Parameters.Select(p => p.ParameterType.FullName).SequenceEqual(parameterTypes)) ?? candidates.FirstOrDefault();
            if (match != null)
            {
                return match;
            }
            var reference = new MethodReference(method.Name, ToCecil(method.ReturnType), declaringType) { HasThis = !method.IsStatic };
            foreach (var parameter in method.Parameters)
            {
                reference.Parameters.Add(new ParameterDefinition(parameter.Name, Mono.Cecil.ParameterAttributes.None, ToCecil(parameter.Type)));
            }
            return reference;
        }

        private MemberReference ToCecil(IField field)
        {
            if (!(field.DeclaringType is ParameterizedType))
            {
                var definition = Lookup(field) as MemberReference;
                if (definition != null)
                {
                    return definition;
                }
            }
            var declaringType = ToCecil(field.DeclaringType);
            return memberReferences[declaringType.FullName + "::" + field.Name].OfType<FieldReference>().FirstOrDefault()
                ?? new FieldReference(field.Name, ToCecil(field.ReturnType), declaringType);
        }

        /// <summary>
        /// The Cecil type for a type of the 10.x type system: a definition of this module, else the
        /// module's own reference of that name, else a new reference in the scope of the assembly
        /// that declares it.
        /// </summary>
        private TypeReference ToCecil(IType type)
        {
            TypeReference result;
            if (convertedTypes.TryGetValue(type, out result))
            {
                return result;
            }

            switch (type.Kind)
            {
                case TypeKind.Array:
                    result = new Mono.Cecil.ArrayType(ToCecil(((ILSpy::ICSharpCode.Decompiler.TypeSystem.ArrayType)type).ElementType), ((ILSpy::ICSharpCode.Decompiler.TypeSystem.ArrayType)type).Dimensions);
                    break;
                case TypeKind.ByReference:
                    result = new Mono.Cecil.ByReferenceType(ToCecil(((ILSpy::ICSharpCode.Decompiler.TypeSystem.ByReferenceType)type).ElementType));
                    break;
                case TypeKind.Pointer:
                    result = new Mono.Cecil.PointerType(ToCecil(((ILSpy::ICSharpCode.Decompiler.TypeSystem.PointerType)type).ElementType));
                    break;
                case TypeKind.TypeParameter:
                    var typeParameter = (ITypeParameter)type;
                    result = new GenericParameter((typeParameter.OwnerType == SymbolKind.Method ? "!!" : "!") + typeParameter.Index, new TypeReference(string.Empty, string.Empty, module, module));
                    break;
                default:
                    var parameterizedType = type as ParameterizedType;
                    if (parameterizedType != null)
                    {
                        var genericInstance = new GenericInstanceType(ToCecil(parameterizedType.GenericType));
                        foreach (var argument in parameterizedType.TypeArguments)
                        {
                            genericInstance.GenericArguments.Add(ToCecil(argument));
                        }
                        result = genericInstance;
                    }
                    else
                    {
                        result = Lookup(type.GetDefinition()) as TypeReference ?? ToCecilReference(type);
                    }
                    break;
            }
            convertedTypes[type] = result;
            return result;
        }

        private TypeReference ToCecilReference(IType type)
        {
            var declaringType = type.DeclaringType != null ? ToCecil(type.DeclaringType.GetDefinition() ?? type.DeclaringType) : null;
            var ownTypeParameters = type.TypeParameterCount - (type.DeclaringType != null ? type.DeclaringType.TypeParameterCount : 0);
            var name = ownTypeParameters > 0 ? type.Name + "`" + ownTypeParameters : type.Name;
            var fullName = declaringType != null ? declaringType.FullName + "/" + name : string.IsNullOrEmpty(type.Namespace) ? name : type.Namespace + "." + name;

            TypeReference existing;
            if (typeReferences.TryGetValue(fullName, out existing))
            {
                return existing;
            }

            var definition = type.GetDefinition();
            var assemblyName = definition != null && definition.ParentModule != null ? definition.ParentModule.AssemblyName : null;
            IMetadataScope scope = module.AssemblyReferences.FirstOrDefault(a => a.Name == assemblyName);
            var reference = new TypeReference(declaringType != null ? string.Empty : type.Namespace, name, module, scope ?? module);
            reference.DeclaringType = declaringType;
            return reference;
        }
    }
}
