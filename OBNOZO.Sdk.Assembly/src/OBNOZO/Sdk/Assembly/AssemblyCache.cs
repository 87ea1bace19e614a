using System.Collections.Concurrent;
using System.Collections.Generic;
using Mono.Cecil;
using System;
using Mono.Cecil.Cil;
using OBNOZO.Sdk.Helpers;
using System.Collections;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Sdk.Assembly
{
    public static class AssemblyCache
    {
        [Obsolete]
        public static readonly ConcurrentDictionary<AssemblyFile, IEnumerable<MethodDefinition>> MethodDefinitionCache = new ConcurrentDictionary<AssemblyFile, IEnumerable<MethodDefinition>>();
        public static readonly ConcurrentDictionary<MethodDefinition, IEnumerable<Instruction>> AllStringInstructionsCache = new ConcurrentDictionary<MethodDefinition, IEnumerable<Instruction>>();
        public static readonly ConcurrentDictionary<AssemblyFile, IEnumerable<TypeDefinition>> TypeDefinitionCache = new ConcurrentDictionary<AssemblyFile, IEnumerable<TypeDefinition>>();
        public static readonly ConcurrentDictionary<MethodDefinition, IEnumerable<MethodReference>> AllMethodInvokationsInCache = new ConcurrentDictionary<MethodDefinition, IEnumerable<MethodReference>>();
        public static readonly ConcurrentDictionary<MethodDefinition, IEnumerable<CodeInstruction>> AllMethodReferencesCache = new ConcurrentDictionary<MethodDefinition, IEnumerable<CodeInstruction>>();
        public static ConcurrentDictionary<MethodDefinition, string> cacheDecompileMethod = new ConcurrentDictionary<MethodDefinition, string>();
        public static ConcurrentDictionary<PropertyDefinition, string> cacheDecompileProperty = new ConcurrentDictionary<PropertyDefinition,string>();
        public static ConcurrentDictionary<FieldDefinition, string> cacheDecompileField = new ConcurrentDictionary<FieldDefinition, string>();


        public static readonly ConcurrentDictionary<AssemblyFile, bool> AssemblyReferencesSharePointAssemblCache = new ConcurrentDictionary<AssemblyFile, bool>();


        public static void CleanUp()
        {
            CleanUpDictionary(MethodDefinitionCache);
            CleanUpDictionary(AllStringInstructionsCache);
            CleanUpDictionary(TypeDefinitionCache);
            CleanUpDictionary(AllMethodInvokationsInCache);
            CleanUpDictionary(AllMethodReferencesCache);

            CleanUpDictionary(cacheDecompileMethod);
            CleanUpDictionary(cacheDecompileProperty);
            CleanUpDictionary(cacheDecompileField);

            CleanUpDictionary(AssemblyReferencesSharePointAssemblCache);
        }

        private static void CleanUpDictionary<T, X>(IDictionary<T, X> childsOfTypeCache)
        {
            if (childsOfTypeCache != null)
                childsOfTypeCache.Clear();
        }
    }
}
