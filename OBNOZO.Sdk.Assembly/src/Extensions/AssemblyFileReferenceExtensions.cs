/*
 * Answers questions about a loaded assembly by walking its Mono.Cecil model: modules yield types,
 * types yield methods, and method bodies yield IL instructions that are filtered by opcode and
 * operand. Almost every assembly-wide query starts from AllMethodDefinitions, which flattens every
 * type's methods once per assembly file and keeps the list in AssemblyCache for later queries.
 * String instructions are cached per method in the same way, and the SharePoint/Office reference
 * check is cached per assembly file. Overloads that take a Type or a generic parameter reduce it
 * to its FullName and call the string form. Matches come back as CodeInstruction pairs of method
 * and instruction, as methods or references, or as booleans from Any.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using Mono.Cecil;
using Mono.Cecil.Cil;
using OBNOZO.Sdk.Assembly;
using OBNOZO.Sdk.Utilities;

// ReSharper disable RedundantAssignment

#endregion

namespace OBNOZO.Sdk.Model.Extensions
{
    /// <summary>
    /// Holds no state of its own; the only shared state is the AssemblyCache dictionaries it reads
    /// and fills, keyed by assembly file or method definition.
    /// </summary>
    public static class AssemblyFileReferenceExtensions
    {
        #region Methods

        /// <summary>
        /// Walks the types only on the first call for a given file; later calls return the cached
        /// list. A file with no assembly definition caches an empty list, because
        /// AllTypeDefinitions returns one.
        /// </summary>
        public static IEnumerable<MethodDefinition> AllMethodDefinitions(this AssemblyFile assemblyFileReference)
        {
            Contract.RequiresArgumentNonNull(() => assemblyFileReference, assemblyFileReference);

            if (!AssemblyCache.MethodDefinitionCache.ContainsKey(assemblyFileReference))
            {
                // TryAdd keeps any entry that is already present, so if the key was added first by
                // another caller, that list is the one returned below. ToList stores a concrete
                // list rather than a query that would run again on each enumeration.
                AssemblyCache.MethodDefinitionCache.TryAdd(
                    assemblyFileReference,
                    AllTypeDefinitions(assemblyFileReference).SelectMany(td => td.Methods).ToList());
            }

            return AssemblyCache.MethodDefinitionCache[assemblyFileReference];
        }

        /// <summary>
        /// Finds delegate creations. In IL, new Action(Foo) is ldftn Foo followed by newobj
        /// Action::.ctor. The newobj constructor's declaring type must equal typeOfDelegateCall by
        /// exact string comparison, and the instruction just before it must carry a method
        /// reference.
        /// </summary>
        public static IEnumerable<CodeInstruction> DelegateMethodInvocations(
            this MethodDefinition methodDefinition,
            string typeOfDelegateCall)
        {
            // Abstract and extern methods have no body, so an empty list is returned instead of
            // touching Body.
            if (!methodDefinition.HasBody)
            {
                return new List<CodeInstruction>();
            }

            // For a generic delegate, Cecil's FullName of the declaring type includes its type
            // arguments, so the name passed in must include them too.
            return (from instruct in methodDefinition.Body.Instructions.Enum()
                where instruct.OpCode == OpCodes.Newobj
                      && instruct.Operand is MemberReference
                      && (instruct.Operand as MemberReference).DeclaringType.FullName == typeOfDelegateCall
                      && instruct.Previous != null
                      && instruct.Previous.Operand is MethodReference
                select new CodeInstruction(methodDefinition, instruct)).ToList();
        }

        /// <summary>
        /// Uses the same test without the type filter. Any newobj whose previous instruction
        /// carries a method reference matches, including new Foo(Bar()), where call Bar comes just
        /// before newobj Foo::.ctor.
        /// </summary>
        public static IEnumerable<CodeInstruction> DelegateMethodInvocations(this MethodDefinition methodDefinition)
        {
            if (!methodDefinition.HasBody)
            {
                return new List<CodeInstruction>();
            }

            return (from instruct in methodDefinition.Body.Instructions.Enum()
                where instruct.OpCode == OpCodes.Newobj
                      && instruct.Operand is MemberReference
                      && instruct.Previous != null
                      && instruct.Previous.Operand is MethodReference
                select new CodeInstruction(methodDefinition, instruct)).ToList();
        }

        /// <summary>
        /// Walks backwards from the given instruction, usually a newobj returned by
        /// DelegateMethodInvocations, to the nearest earlier instruction whose method reference
        /// resolves. References for which Resolve yields null are skipped and the search continues
        /// further back. Returns null when the start of the body is reached.
        /// </summary>
        public static MethodDefinition GetMethodFromDelegate(this Instruction instruction)
        {
            for (var previousInstruction = instruction.Previous; previousInstruction != null;
                previousInstruction = previousInstruction.Previous)
            {
                if (!(previousInstruction.Operand is MethodReference))
                {
                    continue;
                }

                // Resolve maps the reference to its definition. The null check below covers the
                // case where no definition is available.
                var methodDefinition = (previousInstruction.Operand as MethodReference).Resolve();
                if (methodDefinition != null)
                {
                    return methodDefinition;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the ldstr literals in body order. The result is neither cached nor materialized,
        /// so the filter runs again each time the result is enumerated.
        /// </summary>
        public static IEnumerable<string> AllStrings(this MethodDefinition methodDefinition)
        {
            if (!methodDefinition.HasBody)
            {
                return new List<string>();
            }

            return
                methodDefinition.Body.Instructions.Enum()
                    .Where(instruct => instruct.OpCode == OpCodes.Ldstr && instruct.Operand is string)
                    .Select(instruct => instruct.Operand as string);
        }
        
        /// <summary>
        /// Uses the same ldstr filter as AllStrings but keeps the instructions, so callers still
        /// have their position in the body. The list is cached per method definition. Bodiless
        /// methods get a fresh empty list that is not cached.
        /// </summary>
        public static IEnumerable<Instruction> AllStringInstructions(this MethodDefinition methodDefinition)
        {
            if (!methodDefinition.HasBody)
            {
                return new List<Instruction>();
            }

            if (!AssemblyCache.AllStringInstructionsCache.ContainsKey(methodDefinition))
            {
                AssemblyCache.AllStringInstructionsCache.TryAdd(
                    methodDefinition,
                    methodDefinition.Body.Instructions.Enum()
                        .Where(instruct => instruct.OpCode == OpCodes.Ldstr && instruct.Operand is string)
                        .ToList());
            }

            return AssemblyCache.AllStringInstructionsCache[methodDefinition];
        }

        /// <summary>
        /// A file with no attached assembly definition yields an empty list instead of failing.
        /// </summary>
        public static IEnumerable<TypeDefinition> AllTypeDefinitions(this AssemblyFile assemblyFileReference)
        {
            if (assemblyFileReference.AssemblyDefinition == null)
            {
                return new List<TypeDefinition>();
            }

            return AllTypeDefinitions(assemblyFileReference.AssemblyDefinition);
        }

        /// <summary>
        /// GetTypes returns every type in each module, nested types included, as one flat sequence.
        /// A new list is built on every call, which is why AllMethodDefinitions caches its own
        /// result.
        /// </summary>
        public static IEnumerable<TypeDefinition> AllTypeDefinitions(this AssemblyDefinition assemblyDefinition)
        {
            return assemblyDefinition.Modules.Cast<ModuleDefinition>()
                .SelectMany(md => md.GetTypes())
                .ToList();
        }

        /// <summary>
        /// Checks only attributes applied to the assembly itself, not those on its modules or
        /// types. The comparison is an exact, case-sensitive match on the attribute type's full
        /// name.
        /// </summary>
        public static bool ContainsAttribute(this AssemblyFile assemblyFileReference, string attributeTypeName)
        {
            if (assemblyFileReference.AssemblyDefinition == null)
            {
                return false;
            }

            // HasCustomAttributes lets the loop be skipped when the assembly has no attributes.
            if (assemblyFileReference.AssemblyDefinition.HasCustomAttributes)
            {
                foreach (var attribute in assemblyFileReference.AssemblyDefinition.CustomAttributes)
                {
                    if (attribute.AttributeType.FullName.Equals(attributeTypeName))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Compares the attribute type's full name exactly and case-sensitively against
        /// attributeTypeName, returning at the first match.
        /// </summary>
        public static bool ContainsAttribute(this MethodDefinition methodDefinition, string attributeTypeName)
        {
            foreach (var attribute in methodDefinition.CustomAttributes)
            {
                if (attribute.AttributeType.FullName.Equals(attributeTypeName))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Yields one entry per type, duplicates included. Types without a base type, such as
        /// interfaces and System.Object, contribute null.
        /// </summary>
        public static IEnumerable<TypeReference> AllBaseTypes(this AssemblyFile assemblyFileReference)
        {
            return AllTypeDefinitions(assemblyFileReference).Select(t => t.BaseType);
        }

        /// <summary>
        /// typeof(TInterface) goes through the Type overload, so a non-interface argument throws
        /// ArgumentException there.
        /// </summary>
        public static bool ContainedTypeImplementsInterface<TInterface>(this AssemblyFile assemblyFileReference)
        {
            return ContainedTypeImplementsInterface(assemblyFileReference, typeof(TInterface));
        }

        /// <summary>
        /// Any stops at the first implementing type. The string form does not check that the name
        /// denotes an interface.
        /// </summary>
        public static bool ContainedTypeImplementsInterface(this AssemblyFile assemblyFileReference, string fullTypeName)
        {
            return TypesThatImplementInterface(assemblyFileReference, fullTypeName).Any();
        }

        public static bool ContainedTypeImplementsInterface(this AssemblyFile assemblyFileReference, Type type)
        {
            Contract.RequiresArgumentNonNull(() => type, type);

            // Rejects classes and structs before searching, so this overload and the generic one
            // accept only interface types.
            if (!type.IsInterface)
            {
                throw new ArgumentException(string.Format("Supplied type {0} is no interface", type.FullName));
            }

            return ContainedTypeImplementsInterface(assemblyFileReference, type.FullName);
        }

        /// <summary>
        /// The compiler names a property getter get_ plus the property name. Passing "Title"
        /// therefore searches for calls to get_Title on fullTypeName, and the name must be the
        /// property's simple name.
        /// </summary>
        public static IEnumerable<CodeInstruction> PropertyGettings(
            this AssemblyFile assemblyFileReference,
            string fullTypeName,
            string fullPropertyName)
        {
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullTypeName, fullTypeName);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullPropertyName, fullPropertyName);

            return AllMethodDefinitions(assemblyFileReference).SelectMany(
                mtd => mtd.InstructionsThatInvokeMethodOnType(fullTypeName, "get_" + fullPropertyName));
        }

        /// <summary>
        /// Scans only the methods declared directly on typeDefinition. Methods of its nested types
        /// are not included.
        /// </summary>
        public static IEnumerable<CodeInstruction> MethodInvocationInstructions(
            this TypeDefinition typeDefinition,
            string fullTypeName,
            string methodName)
        {
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullTypeName, fullTypeName);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => methodName, methodName);

            return typeDefinition.Methods.SelectMany(
                mtd => mtd.InstructionsThatInvokeMethodOnType(fullTypeName, methodName));
        }

        /// <summary>
        /// Runs over the cached method list of the whole assembly. SelectMany is lazy, so the
        /// instruction scan runs again each time the result is enumerated.
        /// </summary>
        public static IEnumerable<CodeInstruction> MethodInvocationInstructions(
            this AssemblyFile assemblyFileReference,
            string fullTypeName,
            string methodName)
        {
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullTypeName, fullTypeName);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => methodName, methodName);

            return AllMethodDefinitions(assemblyFileReference).SelectMany(
                mtd => mtd.InstructionsThatInvokeMethodOnType(fullTypeName, methodName));
        }

        /// <summary>
        /// Matches calls to any method declared on fullTypeName, whatever the method's name. The
        /// Where clause dereferences the operand as a MethodReference, so every item from
        /// AllMethodReferences must carry one. Unlike its sibling overloads, the result is
        /// materialized with ToList.
        /// </summary>
        public static IEnumerable<CodeInstruction> MethodInvocationInstructionsOnType(
            this AssemblyFile assemblyFileReference,
            string fullTypeName)
        {
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullTypeName, fullTypeName);

            return
                AllMethodDefinitions(assemblyFileReference).SelectMany(mtd => mtd.AllMethodReferences())
                    .Where(instruction =>
                        CecilExtensions.FullNameMatches(
                            (instruction.Instruction.Operand as MethodReference).DeclaringType,
                            fullTypeName)).ToList();
        }

        /// <summary>
        /// How fullMethodName is split and compared is left to the one-argument
        /// InstructionsThatInvokeMethodOnType.
        /// </summary>
        public static IEnumerable<CodeInstruction> MethodInvocationInstructions(
            this AssemblyFile assemblyFileReference,
            string fullMethodName)
        {
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullMethodName, fullMethodName);

            return AllMethodDefinitions(assemblyFileReference).SelectMany(
                mtd => mtd.InstructionsThatInvokeMethodOnType(fullMethodName));
        }

        /// <summary>
        /// Returns the calling methods instead of the call instructions, so a method that calls the
        /// target several times appears once.
        /// </summary>
        public static IEnumerable<MethodDefinition> MethodInvocations(
            this AssemblyFile assemblyFileReference,
            string fullTypeName,
            string methodName)
        {
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullTypeName, fullTypeName);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => methodName, methodName);

            return AllMethodDefinitions(assemblyFileReference).Where(
                mtd => mtd.InvokesMethodOnType(fullTypeName, methodName));
        }

        /// <summary>
        /// Returns the invoked method references themselves, gathered from every method in the
        /// assembly.
        /// </summary>
        public static IEnumerable<MethodReference> MethodReferencesThatInvokeType(
            this AssemblyFile assemblyFileReference,
            string fullTypeName,
            string methodName)
        {
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullTypeName, fullTypeName);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => methodName, methodName);

            return AllMethodDefinitions(assemblyFileReference).SelectMany(
                mtd => mtd.InvokedMethodReferencesOnType(fullTypeName, methodName));
        }

        /// <summary>
        /// Takes a lambda such as x =&gt; x.Update(). The type name comes from TType and the method
        /// name from GetMethodName. Because only the name is passed on, overloads of that method
        /// are not told apart.
        /// </summary>
        public static IEnumerable<MethodDefinition> MethodInvocations<TType>(
            this AssemblyFile assemblyFileReference,
            System.Linq.Expressions.Expression<Action<TType>> methodPointer)
        {
            Contract.RequiresArgumentNonNull(() => methodPointer, methodPointer);

            var fullTypeName = typeof(TType).FullName;
            var methodName = methodPointer.GetMethodName();

            return MethodInvocations(assemblyFileReference, fullTypeName, methodName);
        }

        /// <summary>
        /// This form lets the lambda body return a value, as in x =&gt; x.GetItems(), and otherwise
        /// behaves like the Action form.
        /// </summary>
        public static IEnumerable<MethodDefinition> MethodInvocations<TType>(
            this AssemblyFile assemblyFileReference,
            System.Linq.Expressions.Expression<Func<TType, object>> methodPointer)
        {
            Contract.RequiresArgumentNonNull(() => methodPointer, methodPointer);

            var fullTypeName = typeof(TType).FullName;
            var methodName = methodPointer.GetMethodName();

            return MethodInvocations(assemblyFileReference, fullTypeName, methodName);
        }

        /// <summary>
        /// Returns each method in the assembly that InvokesConstructorOnType reports for
        /// fullTypeName, once per method.
        /// </summary>
        public static IEnumerable<MethodDefinition> ConstructorInvocations(
            this AssemblyFile assemblyFileReference,
            string fullTypeName)
        {
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullTypeName, fullTypeName);

            return AllMethodDefinitions(assemblyFileReference).Where(
                mtd => mtd.InvokesConstructorOnType(fullTypeName));
        }

        /// <summary>
        /// Reduces the Type to its FullName and defers to the string overload.
        /// </summary>
        public static IEnumerable<MethodDefinition> MethodsUsingType(this AssemblyFile assemblyFileReference, Type type)
        {
            Contract.RequiresArgumentNonNull(() => assemblyFileReference, assemblyFileReference);
            Contract.RequiresArgumentNonNull(() => type, type);

            return MethodsUsingType(assemblyFileReference, type.FullName);
        }

        public static IEnumerable<MethodDefinition> MethodsUsingType(
            this AssemblyFile assemblyFileReference,
            string fullTypeName)
        {
            Contract.RequiresArgumentNonNull(() => assemblyFileReference, assemblyFileReference);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullTypeName, fullTypeName);

            // Each cached method is tested with MethodUsesType. The result is lazy, so the tests
            // run again on each enumeration.
            return AllMethodDefinitions(assemblyFileReference).Where(mtd => mtd.MethodUsesType(fullTypeName));
        }

        public static IEnumerable<MethodDefinition> MethodsUsingType<TType>(this AssemblyFile assemblyFileReference)
        {
            Contract.RequiresArgumentNonNull(() => assemblyFileReference, assemblyFileReference);

            return MethodsUsingType(assemblyFileReference, typeof(TType));
        }

        /// <summary>
        /// Combines getter and setter calls. Union drops entries that compare equal under
        /// CodeInstruction's default equality and keeps the first-seen order.
        /// </summary>
        public static IEnumerable<CodeInstruction> PropertyUsages(
            this AssemblyFile assemblyFileReference,
            string fullTypeName,
            string fullPropertyName)
        {
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullTypeName, fullTypeName);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullPropertyName, fullPropertyName);

            return assemblyFileReference.PropertyGettings(fullTypeName, fullPropertyName)
                .Union(assemblyFileReference.PropertySettings(fullTypeName, fullPropertyName));
        }

        /// <summary>
        /// Any referenced assembly name that starts with Microsoft.SharePoint or Microsoft.Office
        /// counts. For example, Microsoft.SharePoint.Client gives true, while System.Web alone
        /// gives false. The result is cached per assembly file, so the references are scanned only
        /// once.
        /// </summary>
        public static Boolean AssemblyReferencesSharePointAssembly(this AssemblyFile target)
        {
            if (!AssemblyCache.AssemblyReferencesSharePointAssemblCache.ContainsKey(target))
            {
                // StartsWith without a StringComparison uses the current culture's comparison
                // rules.
                var result =
                    ReferencedAssemblies(target).Enum()
                        .Any(assembly => assembly.Name.StartsWith("Microsoft.SharePoint") || assembly.Name.StartsWith("Microsoft.Office"));

                // A file with no assembly definition has no references, so false is cached for it.
                AssemblyCache.AssemblyReferencesSharePointAssemblCache.TryAdd(target, result);
                return result;
            }

            return AssemblyCache.AssemblyReferencesSharePointAssemblCache[target];
        }

        /// <summary>
        /// Gathers references from every module without removing duplicates, so an assembly
        /// referenced by two modules appears twice. The sequence is lazy.
        /// </summary>
        public static IEnumerable<AssemblyNameReference> ReferencedAssemblies(
            this AssemblyFile assemblyFileReference)
        {
            Contract.RequiresArgumentNonNull(() => assemblyFileReference, assemblyFileReference);

            if (assemblyFileReference.AssemblyDefinition == null)
            {
                return new List<AssemblyNameReference>();
            }

            return
                assemblyFileReference.AssemblyDefinition.Modules.Cast<ModuleDefinition>()
                    .SelectMany(md => md.AssemblyReferences.Cast<AssemblyNameReference>());
        }

        /// <summary>
        /// Compares simple names only, exactly and case-sensitively, ignoring version and public
        /// key. "System.Web" does not match System.Web.Extensions.
        /// </summary>
        public static bool ReferencesAssembly(this AssemblyFile assemblyFileReference, string assemblyName)
        {
            Contract.RequiresArgumentNonNull(() => assemblyFileReference, assemblyFileReference);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => assemblyName, assemblyName);

            return
                assemblyFileReference.ReferencedAssemblies().Any(a => String.Equals(a.Name, assemblyName, StringComparison.Ordinal));
        }

        /// <summary>
        /// Mirrors PropertyGettings with the set_ prefix, so "Title" searches for calls to
        /// set_Title on fullTypeName.
        /// </summary>
        public static IEnumerable<CodeInstruction> PropertySettings(
            this AssemblyFile assemblyFileReference,
            string fullTypeName,
            string fullPropertyName)
        {
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullTypeName, fullTypeName);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullPropertyName, fullPropertyName);

            return AllMethodDefinitions(assemblyFileReference).SelectMany(
                mtd => mtd.InstructionsThatInvokeMethodOnType(fullTypeName, "set_" + fullPropertyName));
        }

        /// <summary>
        /// Checks only the interfaces recorded on each type itself. Interfaces that a type receives
        /// through its base class are not looked up.
        /// </summary>
        public static IEnumerable<TypeDefinition> TypesThatImplementInterface(
            this AssemblyFile assemblyFileReference,
            string fullTypeName)
        {
            Contract.RequiresArgumentNonNull(() => assemblyFileReference, assemblyFileReference);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullTypeName, fullTypeName);

            return
                AllTypeDefinitions(assemblyFileReference).Where(
                    t => t.Interfaces.Cast<TypeReference>().Any(it => it.FullNameMatches(fullTypeName)));
        }

        public static IEnumerable<TypeDefinition> TypesThatImplementInterface(
            this AssemblyFile assemblyFileReference,
            Type type)
        {
            Contract.RequiresArgumentNonNull(() => assemblyFileReference, assemblyFileReference);
            Contract.RequiresArgumentNonNull(() => type, type);

            // Unlike ContainedTypeImplementsInterface(Type), this overload does not check that the
            // type is an interface.
            return TypesThatImplementInterface(assemblyFileReference, type.FullName);
        }

        public static IEnumerable<TypeDefinition> TypesThatImplementInterface<TType>(
            this AssemblyFile assemblyFileReference)
        {
            Contract.RequiresArgumentNonNull(() => assemblyFileReference, assemblyFileReference);

            return TypesThatImplementInterface(assemblyFileReference, typeof(TType).FullName);
        }

        /// <summary>
        /// Each type in the assembly is tested with IsDerivedFromType. The filter is lazy and runs
        /// again on every enumeration.
        /// </summary>
        public static IEnumerable<TypeDefinition> TypesThatDerivesFromType(
            this AssemblyFile assemblyFileReference,
            string fullTypeName)
        {
            Contract.RequiresArgumentNonNull(() => assemblyFileReference, assemblyFileReference);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullTypeName, fullTypeName);

            return AllTypeDefinitions(assemblyFileReference).Where(td => td.IsDerivedFromType(fullTypeName));
        }

        public static IEnumerable<TypeDefinition> TypesThatDerivesFromType(
            this AssemblyFile assemblyFileReference,
            Type type)
        {
            Contract.RequiresArgumentNonNull(() => assemblyFileReference, assemblyFileReference);
            Contract.RequiresArgumentNonNull(() => type, type);

            // Reduces the Type to its FullName and defers to the string overload.
            return TypesThatDerivesFromType(assemblyFileReference, type.FullName);
        }

        public static IEnumerable<TypeDefinition> TypesThatDerivesFromType<TType>(
            this AssemblyFile assemblyFileReference)
        {
            Contract.RequiresArgumentNonNull(() => assemblyFileReference, assemblyFileReference);

            return TypesThatDerivesFromType(assemblyFileReference, typeof(TType).FullName);
        }

        /// <summary>
        /// Any stops at the first method that uses the type. The full method list is still built
        /// and cached on the first call for the file.
        /// </summary>
        public static bool UsesType(this AssemblyFile assemblyFileReference, string fullTypeName)
        {
            Contract.RequiresArgumentNonNull(() => assemblyFileReference, assemblyFileReference);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullTypeName, fullTypeName);

            return MethodsUsingType(assemblyFileReference, fullTypeName).Any();
        }

        public static bool UsesType(this AssemblyFile assemblyFileReference, Type type)
        {
            Contract.RequiresArgumentNonNull(() => assemblyFileReference, assemblyFileReference);
            Contract.RequiresArgumentNonNull(() => type, type);

            // Calls MethodsUsingType with the FullName directly rather than through the generic
            // form, so the same MethodUsesType test decides.
            return MethodsUsingType(assemblyFileReference, type.FullName).Any();
        }

        public static bool UsesType<TType>(this AssemblyFile assemblyFileReference)
        {
            Contract.RequiresArgumentNonNull(() => assemblyFileReference, assemblyFileReference);

            // typeof(TType) goes through the Type overload, which then reduces it to its FullName.
            return UsesType(assemblyFileReference, typeof(TType));
        }

        #endregion
    }
}
