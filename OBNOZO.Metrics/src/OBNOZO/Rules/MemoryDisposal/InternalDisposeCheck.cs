/*
 * Scans every method of a compiled assembly for calls that produce objects of interest. It then
 * follows each produced object forward through the IL to decide whether an expected call such as
 * Dispose reaches it, whether an unwanted call chain is made on it, or whether it ends up being
 * returned. Detection starts from the calls that InstructionsThatInvokeMethodOnType finds and
 * looks at the instruction right after each one: a store starts variable tracking through
 * GetMethodOnObjectCalled, while a discarded or passed-on value is reported at once. All scans
 * walk the instruction list in plain linear order and ignore branches, matching locals by the name
 * GetVariableName gives them. Methods carrying the ignore attribute for the current check are
 * skipped before any scanning, and further helpers walk backwards from a load to recover a
 * constant or the type last stored into a local.
 */
namespace OBNOZO.Rules.MemoryDisposal
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Mono.Cecil;
    using Mono.Cecil.Cil;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;

    internal static class InternalDisposeCheck
    {
        private static object GetObjectsWhichDoNotHaveExpectedMethodsCallsLock = new object();
        private static object IsIgnoredMethodLock = new object();
        /// <summary>
        /// GetObjectsWhichDoNotHaveExpectedMethodsCallsInEnumeration takes this lock inside an
        /// iterator, so it is held from the first MoveNext until that enumeration finishes or is
        /// disposed.
        /// </summary>
        internal static object GetObjectsWhichDoNotHaveExpectedMethodsCallsInEnumerationLock = new object();
        internal static object FindNextInstructionLock = new object();
        /// <summary>
        /// Taken by the overload that appends the unexpected call to a chain; because the inner
        /// overload builds its list eagerly, the whole assembly scan runs while this lock is held.
        /// </summary>
        internal static object GetObjectsWhichHaveUnexpectedMethodsCallsLock2 = new object();
        private static object GetObjectsWhichHaveUnexpectedMethodsCallsLock = new object();
        private static object TestGetMethodCallChainLock = new object();
        private static object GetMethodOnObjectCalledLock = new object();
        private static object GetNextRelevantInstructionLock = new object();
        private static object GetVariableNameLock = new object();
        private static object InstructionIsReturnValueLock = new object();
        private static object GetUndisposedMethodsCallsInCollectionLock = new object();
        private static object GetAssignedValueForInstructionLock = new object();
        private static object TypeOfInstructionIsSharePointObjectLock = new object();
        private static object FindAssignedValueForVariableLock = new object();
        private static object FindTypeOfAssignedValueForVariableLock = new object();

        internal static IEnumerable<CodeInstruction> GetUndisposedMethodsCalls(int spDisposeCheckId, AssemblyFile target, string typeName, string methodName)
        {
            // Reports each matching call whose result is never followed by a Dispose call, using
            // the general expected-call search with "Dispose" as the required method name.
            var results = GetObjectsWhichDoNotHaveExpectedMethodsCalls(spDisposeCheckId, target, typeName, methodName, "Dispose");
            return results;
        }
        /// <summary>
        /// Lazy iterator, so nothing is scanned until the caller enumerates; each result is the
        /// call that produced an object which does not later receive expectedMethodCall.
        /// </summary>
        internal static IEnumerable<CodeInstruction> GetObjectsWhichDoNotHaveExpectedMethodsCalls(int spDisposeCheckId, AssemblyFile target, string typeName, string methodName, string expectedMethodCall)
        {
            foreach (var method in target.AllMethodDefinitions())
            {
                if (!IsIgnoredMethod(method, spDisposeCheckId))
                {
                    foreach (var instructions in method.InstructionsThatInvokeMethodOnType(typeName, methodName))
                    {
                        // Only the instruction directly after the call is inspected to decide what
                        // happens to the returned object; any other opcode there, such as a branch
                        // or a further load, means the call is not reported.
                        Instruction followingInstruction = instructions.Instruction.Next;
                        if (followingInstruction != null)
                        {
                            // A store into a local or a field keeps the object around, so the
                            // later code is searched for the expected call on that variable and
                            // the call is reported only when none is found.
                            if (followingInstruction.OpCode.Name.StartsWith("stloc") ||
                                followingInstruction.OpCode.Name.StartsWith("stfld"))
                            {
                                // For a field store the name comes out as the opcode text "stfld",
                                // because that opcode has no dot suffix and no variable operand.
                                string variableName = GetVariableName(followingInstruction);
                                if (IsMethodOnObjectCalled(followingInstruction, variableName, expectedMethodCall))
                                {
                                    continue;
                                }

                                yield return instructions;
                                continue;
                            }

                            // A pop discards the result and a call passes it straight on, so no
                            // variable exists to receive the expected call later and the
                            // instruction is reported unconditionally.
                            if (followingInstruction.OpCode.Name.StartsWith("pop") ||
                                followingInstruction.OpCode.Name.StartsWith("call"))
                            {
                                yield return instructions;
                                continue;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when any SPDisposeCheckIgnoreAttribute on the method has a first
        /// constructor argument of 999 or equal to spDisposeCheckId. For example, with an argument
        /// of 110, check id 110 is ignored and check id 120 is not, unless another such attribute
        /// matches.
        /// </summary>
        private static bool IsIgnoredMethod(MethodDefinition method, int spDisposeCheckId)
        {
            foreach (var customAttribute in method.CustomAttributes)
            {
                if (customAttribute.AttributeType.FullName.Equals("SPDisposeCheck.SPDisposeCheckIgnoreAttribute"))
                {
                    if (customAttribute.ConstructorArguments.Count > 0)
                    {
                        var attValue = customAttribute.ConstructorArguments[0].Value;
                        if (attValue != null)
                        {
                            // The argument is converted through its text form, so any value whose
                            // text is not an integer makes int.Parse throw.
                            var intAttValue = int.Parse(attValue.ToString());
                            // A value of 999 ignores the method for every check id.
                            if (intAttValue == 999)
                                return true;
                            if (intAttValue == spDisposeCheckId)
                                return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Scans forward from the given instruction itself to the end of the method and returns the
        /// first instruction whose method operand has a matching declaring type and the exact
        /// method name, or null if there is none.
        /// </summary>
        private static Instruction FindNextInstruction(Instruction instruction, string typeName, string methodName)
        {
            for (Instruction current = instruction; current != null; current = current.Next)
            {
                if (current.Operand is MethodReference &&
                    ((current.Operand as MethodReference).DeclaringType.FullNameMatches(typeName) &&
                     ((current.Operand as MethodReference).Name == methodName)))
                {
                    return current;
                }
            }
            return null;
        }

        /// <summary>
        /// True when GetMethodOnObjectCalled finds at least one call named expectedMethodCall on
        /// the variable or on any variable it is later copied into.
        /// </summary>
        private static bool IsMethodOnObjectCalled(Instruction instruction, string variable, string expectedMethodCall)
        {
            List<Instruction> instructions = GetMethodOnObjectCalled(instruction, variable, expectedMethodCall);
            if (instructions.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Single-name convenience form; wraps methodName in a one-element chain before appending
        /// the unexpected call.
        /// </summary>
        internal static IEnumerable<CodeInstruction> GetObjectsWhichHaveUnexpectedMethodsCalls(int spDisposeCheckId, AssemblyFile target, string typeName, string methodName, string unExpectedMethodCall, bool methodHasParameters = false)
        {
            return GetObjectsWhichHaveUnexpectedMethodsCalls(spDisposeCheckId, target, typeName, new string[] { methodName }, unExpectedMethodCall, methodHasParameters);
        }

        internal static IEnumerable<CodeInstruction> GetObjectsWhichHaveUnexpectedMethodsCalls(int spDisposeCheckId, AssemblyFile target, string typeName, string[] methodChain, string unExpectedMethodCall, bool methodHasParameters = false)
        {
            lock (GetObjectsWhichHaveUnexpectedMethodsCallsLock2)
            {
                // The unexpected call becomes the last link of the chain. For example,
                // {"get_RootWeb"} with "Dispose" becomes {"get_RootWeb", "Dispose"}, so a hit
                // means Dispose was reached on the object get_RootWeb produced.
                var workingMethodChain = methodChain.ToList();
                workingMethodChain.Add(unExpectedMethodCall);

                return GetObjectsWhichHaveUnexpectedMethodsCalls(spDisposeCheckId, target, typeName, workingMethodChain.ToArray(), methodHasParameters);
            }
        }

        private static IEnumerable<MethodDefinition> GetAllMethodsInAssemblyIncludingDelegates(AssemblyFile target)
        {
            // Returns AllMethodDefinitions unchanged.
            var methods = target.AllMethodDefinitions();

            return methods;
        }

        /// <summary>
        /// methodChain[0] selects the starting calls within every method that is not ignored. The
        /// remaining names must then follow in order on the resulting object, and each hit is the
        /// instruction that performed the final link, paired with its method.
        /// </summary>
        internal static IEnumerable<CodeInstruction> GetObjectsWhichHaveUnexpectedMethodsCalls(int spDisposeCheckId, AssemblyFile target, string typeName, string[] methodChain, bool methodHasParameters)
        {
            List<CodeInstruction> foundInstructions = new List<CodeInstruction>();
            foreach (var method in GetAllMethodsInAssemblyIncludingDelegates(target))
            {
                if (!IsIgnoredMethod(method, spDisposeCheckId))
                {
                    foreach (var searchedInstructions in method.InstructionsThatInvokeMethodOnType(typeName, methodChain[0]))
                    {

                        // The search for the rest of the chain begins at the instruction right
                        // after the starting call, with the first name already consumed.
                        foundInstructions.AddRange(TestGetMethodCallChain(searchedInstructions.Instruction.Next, methodChain.Skip(1).ToArray(), methodHasParameters).Select(res => new CodeInstruction(method, res)));
                    }
                }
            }

            return foundInstructions;
        }

        /// <summary>
        /// Recursive step that matches methodChain[0] against what happens to the value left by the
        /// previous instruction. Each level consumes one name, and a match on the last name is
        /// returned as a hit. An empty result means the chain broke, either because the next
        /// instruction is neither a callvirt nor a local store, or because the name differed.
        /// </summary>
        private static IEnumerable<Instruction> TestGetMethodCallChain(Instruction startInstruction, string[] methodChain, bool methodHasParameters)
        {
            List<Instruction> foundResults = new List<Instruction>();
            Instruction foundMethodCall = startInstruction;
            if (foundMethodCall == null)
                return foundResults;

            // A single isinst or castclass right after the call is stepped over, so a cast result
            // is still treated as the same object.
            if (foundMethodCall.OpCode.Name.Equals("isinst") || foundMethodCall.OpCode.Name.Equals("castclass"))
            {
                foundMethodCall = foundMethodCall.Next;
            }

            if (methodHasParameters)
            {
                foundMethodCall = JumpOverMethodArguments(foundMethodCall);
            }

            if (foundMethodCall == null)
                return foundResults;

            // Only a callvirt directly consuming the value counts as a chained call; a plain call
            // opcode at this spot ends the chain without a hit.
            if (foundMethodCall.OpCode.Name.StartsWith("callvirt"))
            {
                //next instruction is of type callvirt
                if (foundMethodCall.Operand is MemberReference && (foundMethodCall.Operand as MemberReference).Name.Equals(methodChain[0]))
                {
                    //next instruction calls our searched method
                    if (methodChain.Count() == 1)
                    {
                        foundResults.Add(foundMethodCall);
                    }
                    else
                    {
                        foundResults.AddRange(TestGetMethodCallChain(foundMethodCall.Next, methodChain.Skip(1).ToArray(), methodHasParameters));
                    }
                }
            }
            else if (foundMethodCall.OpCode.Name.StartsWith("stloc"))
            {
                //next instruction stores into a variable
                string variable = GetVariableName(foundMethodCall);
                // When the value is stored, every later call named methodChain[0] on that
                // variable, or on its copies, continues the chain. A single stored object can
                // therefore yield several hits.
                foreach (var item in GetMethodOnObjectCalled(foundMethodCall, variable, methodChain[0]))
                {
                    if (methodChain.Count() == 1)
                    {
                        foundResults.Add(item);
                    }
                    else
                    {
                        foundResults.AddRange(TestGetMethodCallChain(item.Next, methodChain.Skip(1).ToArray(), methodHasParameters));
                    }
                }
            }

            return foundResults;
        }

        private static Instruction JumpOverMethodArguments(Instruction currentInstruction)
        {
            return currentInstruction;
        }

        /// <summary>
        /// Collects every instruction after startInstruction that calls methodName on an object
        /// held in the given variable or in any variable it is later copied into. For example,
        /// "stloc.0; ...; ldloc.0; stloc.1; ...; ldloc.1; callvirt Dispose" tracks "0" and then "1"
        /// and returns that callvirt.
        /// </summary>
        internal static List<Instruction> GetMethodOnObjectCalled(Instruction startInstruction, string variable, string methodName)
        {
   
            List<Instruction> instructions = new List<Instruction>();
            List<string> searchedVariables = new List<string>();
            searchedVariables.Add(variable);
            for (Instruction current = startInstruction.Next; current != null; current = current.Next)
            {
                // Only short-form stores such as stloc.0 are checked for overwrites, because
                // stloc.s carries a VariableReference operand. Overwriting a tracked short-form
                // local stops it being tracked for the rest of the scan.
                if (current.OpCode.Name.StartsWith("stloc.") && !(current.Operand is Mono.Cecil.Cil.VariableReference))
                {
                    string variableName = GetVariableName(current);
                    if (searchedVariables.Contains(variableName))
                    {
                        searchedVariables.Remove(variableName);
                    }
                }

                if (current.OpCode.Name.StartsWith("ldloc."))
                {
                    List<string> newVariables = new List<string>();
                    foreach (var potentialVariableName in searchedVariables)
                    {
                        if (GetVariableName(current).Equals(potentialVariableName))
                        {
                            // The first later instruction with a non-field member operand, or a
                            // local store, is taken as what consumes the loaded value, even when
                            // other instructions lie between it and the load.
                            Instruction followingInstruction = GetNextRelevantInstruction(current);
                            if (followingInstruction != null)
                            {
                                // The member name alone is compared, not its declaring type, so
                                // any member with that name counts as the call.
                                if (followingInstruction.Operand is MemberReference)
                                {
                                    if ((followingInstruction.Operand as MemberReference).Name.Equals(methodName))
                                    {
                                        instructions.Add(followingInstruction);
                                    }
                                }
                                else if (followingInstruction.OpCode.Name.StartsWith("stloc."))
                                {
                                    //*** we reset the variable name because the object has been overwritten in the current method -> set up a new check for the following instructions
                                    string newVariableName = GetVariableName(followingInstruction);
                                    // New copies are gathered in a separate list and added after
                                    // the foreach, because adding to searchedVariables while
                                    // iterating it would throw InvalidOperationException.
                                    if (!searchedVariables.Contains(newVariableName))
                                    {
                                        newVariables.Add(newVariableName);
                                    }
                                    // This moves the outer scan's cursor one instruction further,
                                    // so the loop's own increment then steps past two
                                    // instructions.
                                    current = current.Next;
                                }
                            }
                        }
                    }
                    searchedVariables.AddRange(newVariables);
                }
            }
            return instructions;
        }

        /// <summary>
        /// Skips instructions whose operand is not a member reference, and field accesses as well,
        /// so that loading a field argument does not hide the call that follows it.
        /// </summary>
        private static Instruction GetNextRelevantInstruction(Instruction current)
        {
            for (Instruction relevant = current.Next; relevant != null; relevant = relevant.Next)
            {
                if (relevant.Operand is MemberReference &&
                    !(relevant.Operand is FieldReference))
                {
                    return relevant;
                }
                else if (relevant.OpCode.Name.StartsWith("stloc."))
                {
                    return relevant;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a matching key from the opcode suffix after the last dot. For example, ldloc.2
        /// and stloc.2 both give "2", so short-form loads and stores of the same slot compare
        /// equal.
        /// </summary>
        private static string GetVariableName(Instruction instruction)
        {
            string variableName = instruction.OpCode.Name.Substring(instruction.OpCode.Name.LastIndexOf(".") + 1);
            // For the ".s" forms the suffix alone is meaningless, so the local's own name is used,
            // or its text form when it has no name. Opcodes without a dot, such as stfld, return
            // their whole opcode name.
            if (variableName.Equals("s") && instruction.Operand is Mono.Cecil.Cil.VariableReference)
            {
                if (string.IsNullOrEmpty((instruction.Operand as Mono.Cecil.Cil.VariableReference).Name))
                {
                    variableName = (instruction.Operand as Mono.Cecil.Cil.VariableReference).ToString();
                }
                else
                {
                    variableName = (instruction.Operand as Mono.Cecil.Cil.VariableReference).Name;
                }
            }

            return variableName;
        }

        /// <summary>
        /// Decides whether the object produced by the flagged call is returned from its method.
        /// Only methods with a SharePoint return type qualify, and only when the method's last
        /// instruction is a ret preceded by a local load. That local must be the one the call was
        /// stored into, or a copy of it. For example, "call; stloc.0; ...; ldloc.0; stloc.1; ...;
        /// ldloc.1; ret" tracks {"0","1"}, the return variable is "1", and the result is true.
        /// </summary>
        internal static bool InstructionIsReturnValue(CodeInstruction problematicCodeInstruction)
        {
            if (!IsSharePointObject(problematicCodeInstruction.MethodDefinition.ReturnType))
                return false;

            string returnVariable = null;
            if (problematicCodeInstruction.MethodDefinition.HasBody)
            {
                // Only the final instruction is examined, so a ret earlier in the body is not
                // considered.
                Instruction lastInstruction = problematicCodeInstruction.MethodDefinition.Body.Instructions.LastOrDefault();
                if (lastInstruction != null)
                {
                    if (lastInstruction.OpCode.Name == "ret")
                    {
                        // *** check if current instruction is in the end stored into some variable
                        Instruction instructionBeforeReturn = lastInstruction.Previous;
                        if (instructionBeforeReturn != null)
                        {
                            if (instructionBeforeReturn.OpCode.Name.StartsWith("ldloc."))
                            {
                                // the object is returned directly
                                returnVariable = GetVariableName(instructionBeforeReturn);
                            }
                        }
                    }
                }
            }

            string sharepointVariableName = null;
            // The object is tracked only when the instruction directly after the call stores it
            // into a local; otherwise the tracked name stays null.
            Instruction instructionAfterCall = problematicCodeInstruction.Instruction.Next;
            if (instructionAfterCall != null)
            {
                if (instructionAfterCall.OpCode.Name.StartsWith("stloc."))
                {
                    sharepointVariableName = GetVariableName(instructionAfterCall);
                }
            }

            List<string> searchedVariables = new List<string>();
            searchedVariables.Add(sharepointVariableName);
            // Unlike GetMethodOnObjectCalled, a copy is recognised only when a load is immediately
            // followed by a store, and overwrites never remove a tracked name.
            for (Instruction current = problematicCodeInstruction.Instruction.Next; current != null; current = current.Next)
            {
                if (current.OpCode.Name.StartsWith("ldloc."))
                {
                    List<string> newVariables = new List<string>();
                    foreach (var potentialVariableName in searchedVariables)
                    {
                        if (GetVariableName(current).Equals(potentialVariableName))
                        {
                            Instruction followingInstruction = current.Next;
                            if (followingInstruction != null)
                            {
                                if (followingInstruction.OpCode.Name.StartsWith("stloc."))
                                {
                                    //*** we reset the variable name because the object has been overwritten in the current method -> set up a new check for the following instructions
                                    string newVariableName = GetVariableName(followingInstruction);
                                    if (!searchedVariables.Contains(newVariableName))
                                    {
                                        newVariables.Add(newVariableName);
                                    }
                                }
                            }
                        }
                    }
                    searchedVariables.AddRange(newVariables);
                }
            }

            if (returnVariable != null && searchedVariables.Contains(returnVariable))
            {
                //*** it's returned
                return true;
            }

            return false;
        }

        /// <summary>
        /// Counts a type as SharePoint when its full name lies under the Microsoft.SharePoint
        /// namespace. It also counts when the type resolves and one of its base types, at any
        /// depth, is PublishingWeb, SPWeb or SPSite. A type that cannot be resolved, or that has no
        /// base type, counts only through its own name.
        /// </summary>
        private static bool IsSharePointObject(TypeReference typeReference)
        {
            if (typeReference == null)
                return false;

            if (typeReference.FullName == "Microsoft.SharePoint.Publishing.PublishingWeb")
                return true;

            if (typeReference.FullName == "Microsoft.SharePoint.SPWeb")
                return true;

            if (typeReference.FullName == "Microsoft.SharePoint.SPSite")
                return true;

            if (typeReference.FullName == "Microsoft.SharePoint.SPQuery")
                return true;

            // This prefix test also covers the exact names checked above, so any type in
            // Microsoft.SharePoint or one of its sub-namespaces returns true here.
            if (typeReference.FullName.StartsWith("Microsoft.SharePoint."))
                return true;

            //*** we have to check the base type too (otherwise we won't get inherited types)
            TypeDefinition baseType = typeReference.Resolve();

            if (baseType == null)
                return false;

            if (baseType.BaseType == null)
                return false;

            TypeReference checkedBaseType = baseType.BaseType;

            while (checkedBaseType != null)
            {
                if (checkedBaseType.FullName == "Microsoft.SharePoint.Publishing.PublishingWeb")
                    return true;

                if (checkedBaseType.FullName == "Microsoft.SharePoint.SPWeb")
                    return true;

                if (checkedBaseType.FullName == "Microsoft.SharePoint.SPSite")
                    return true;

                // The walk moves to the next base type only while the current one resolves; the
                // first unresolvable ancestor ends it with false.
                baseType = checkedBaseType.Resolve();
                if (baseType != null)
                {
                    checkedBaseType = checkedBaseType.Resolve().BaseType;
                }
                else
                {
                    checkedBaseType = null;
                }

                
            }


            return false;
        }

        /// <summary>
        /// For each GetEnumerator call on typeName, finds the next IEnumerator.get_Current in the
        /// method and requires a castclass to typeOfObjectInCollection directly after it. That
        /// enumerated item is reported when it is stored but never receives expectedMethodCall, or
        /// when it is popped at once. Any other shape after the cast is not reported.
        /// </summary>
        internal static IEnumerable<CodeInstruction> GetObjectsWhichDoNotHaveExpectedMethodsCallsInEnumeration(int spDisposeCheckId, AssemblyFile target, string typeName, string typeOfObjectInCollection, string expectedMethodCall)
        {
            lock (GetObjectsWhichDoNotHaveExpectedMethodsCallsInEnumerationLock)
            {

                foreach (var method in GetAllMethodsInAssemblyIncludingDelegates(target))
                {
                    if (IsIgnoredMethod(method, spDisposeCheckId))
                        continue;

                    foreach (CodeInstruction instructions in method.InstructionsThatInvokeMethodOnType(typeName, "GetEnumerator"))
                    {

                        // The search begins at the GetEnumerator call itself and takes the first
                        // later get_Current, even if that belongs to a different enumerator.
                        Instruction foundNextStage = FindNextInstruction(instructions.Instruction, "System.Collections.IEnumerator", "get_Current");
                        if (foundNextStage != null)
                        {
                            Instruction secondStage = foundNextStage.Next;
                            if (secondStage != null &&
                               secondStage.OpCode.Name == "castclass" &&
                               secondStage.Operand is MemberReference &&
                               (secondStage.Operand as MemberReference).FullName == typeOfObjectInCollection &&
                               secondStage.Next != null)
                            {
                                if (secondStage.Next.OpCode.Name.StartsWith("stloc"))
                                {
                                    string variableName = GetVariableName(secondStage.Next);
                                    if (IsMethodOnObjectCalled(secondStage.Next, variableName, expectedMethodCall))
                                    {
                                        continue;
                                    }

                                    yield return instructions;
                                    continue;

                                }

                                if (secondStage.Next.OpCode.Name.StartsWith("pop"))
                                {
                                    yield return instructions;
                                    continue;

                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Combines the indexer check (the result of get_Item on collectionTypeForGetItem) with the
        /// foreach-style check. Both are materialised into one list, indexer hits first.
        /// </summary>
        internal static IEnumerable<CodeInstruction> GetUndisposedMethodsCallsInCollection(int spDisposeCheckId, AssemblyFile target, string collectionTypeForGetItem, string collectionTypeForEnumerator, string typeOfObjectInCollection, string expectedMethodCall)
        {
            List<CodeInstruction> foundInstructions = new List<CodeInstruction>();
            foundInstructions.AddRange(GetObjectsWhichDoNotHaveExpectedMethodsCalls(spDisposeCheckId, target, collectionTypeForGetItem, "get_Item", expectedMethodCall));
            foundInstructions.AddRange(GetObjectsWhichDoNotHaveExpectedMethodsCallsInEnumeration(spDisposeCheckId, target, collectionTypeForEnumerator, typeOfObjectInCollection, expectedMethodCall));

            return foundInstructions;
        }

        /// <summary>
        /// Recovers the constant pushed immediately before the given instruction, for example an
        /// argument value. It reads short and long integer loads, other ldc operands, the last
        /// constant stored into a loaded local, and a static field's constant from the type's
        /// static constructor. Anything else yields null.
        /// </summary>
        internal static object GetAssignedValueForInstruction(Instruction instruction)
        {
            Instruction previous = instruction.Previous;
            if (previous != null)
            {
                // ldc.i4.s must be tested before the general "ldc.i4." prefix, which it also
                // starts with; otherwise its suffix "s" would be parsed and fail.
                if (previous.OpCode.Name.StartsWith("ldc.i4.s"))
                {
                    if (previous.Operand != null)
                    {
                        string variableValue = previous.Operand.ToString();

                        int numericValue = -1;

                        if (int.TryParse(variableValue, out numericValue))
                        {
                            return numericValue;
                        }
                    }
                    return null;
                }
                else if (previous.OpCode.Name.StartsWith("ldc.i4."))
                {
                    int numericValue = -1;
                    // The value is read from the opcode name, for example ldc.i4.3 gives 3;
                    // ldc.i4.m1 leaves "m1", which does not parse, so null is returned.
                    if (int.TryParse(previous.OpCode.Name.Replace("ldc.i4.", ""), out numericValue))
                    {
                        return numericValue;
                    }
                    return null;
                }
                else if (previous.OpCode.Name.StartsWith("ldc."))
                {
                    if (previous.Operand != null)
                    {
                        return previous.Operand;
                    }
                    return null;
                }
                else if (previous.OpCode.Name.StartsWith("ldloc."))
                {
                    string searchedVariableName = GetVariableName(previous);
                    return FindAssignedValueForVariable(searchedVariableName, previous);
                }
                else if (previous.Operand is FieldReference)
                {
                    var fieldReference = previous.Operand as FieldReference;
                    // A field of an assembly the analyser cannot find does not resolve; it is
                    // treated like an instance field.
                    Mono.Cecil.FieldDefinition fieldDefinition = null;
                    try
                    {
                        fieldDefinition = fieldReference.Resolve();
                    }
                    catch (AssemblyResolutionException)
                    {
                    }

                    string fullFieldName = fieldReference.FullName;

                    // Only static fields are followed; instance fields fall through to null.
                    if (fieldDefinition != null && fieldDefinition.IsStatic)
                    {
                        var constructors = fieldDefinition.DeclaringType.Methods.Where(method => method.IsConstructor && method.IsStatic);

                        var initializerMethod = constructors.FirstOrDefault(); // --- static fields are initialized in the static constructor

                        if (initializerMethod != null && initializerMethod.HasBody)
                        {
                            // The first instruction in the static constructor that references the
                            // field is taken as its assignment, and its value comes from an ldc
                            // directly before it.
                            Instruction assignedValue = initializerMethod.Body.Instructions.Where(inst => inst.Operand is FieldReference).Where(inst => (inst.Operand as FieldReference).FullName == fullFieldName).FirstOrDefault();
                            if (assignedValue != null)
                            {
                                if (assignedValue.Previous != null)
                                {
                                    if (assignedValue.Previous.OpCode.Name.StartsWith("ldc."))
                                    {
                                        return assignedValue.Previous.Operand;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Decides whether the value loaded by ldInstruction has a SharePoint type. Arguments are
        /// resolved through the method's declared parameter type, and locals through the type of
        /// the value last stored into them.
        /// </summary>
        public static bool TypeOfInstructionIsSharePointObject(Instruction ldInstruction, MethodDefinition method)
        {
            // *** attention the first parameter of a normal method has index 1!!
            if (ldInstruction.OpCode.Name.StartsWith("ldarg."))
            {
                try
                {
                    // *** we have to resolve the parameter
                    string opCodeName = ldInstruction.OpCode.Name;
                    string indexText = opCodeName.Substring(opCodeName.LastIndexOf(".") + 1);
                    int variableIndex = -1;

                    if (int.TryParse(indexText, out variableIndex))
                    {
                        // For example, in an instance method ldarg.1 maps to Parameters[0], while
                        // ldarg.0 gives -1 and is rejected. Forms such as ldarg.s have the suffix
                        // "s", which does not parse, so they return false.
                        if (method.HasThis)
                            variableIndex = variableIndex - 1;

                        if (variableIndex >= 0 && variableIndex < method.Parameters.Count)
                        {
                            return IsSharePointObject(method.Parameters[variableIndex].ParameterType);
                        }
                    }
                }
                catch (Exception)
                {                        
                }
            }
            else
            {
                //*** if it's loaded from a variable we check for the stored type
                TypeReference type = GetTypeOfInstruction(ldInstruction);
                if (type != null)
                {
                    return IsSharePointObject(type);
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the type recorded at the most recent earlier store into the same local, or null
        /// when that store's value came from neither a cast nor a callvirt.
        /// </summary>
        public static TypeReference GetTypeOfInstruction(Instruction ldInstruction)
        {
            string variableName = GetVariableName(ldInstruction);
            if (!string.IsNullOrEmpty(variableName))
            {
                return FindTypeOfAssignedValueForVariable(variableName, ldInstruction);
            }

            return null;
        }

        /// <summary>
        /// Walks backwards from startInstruction to stores into the same local and returns the
        /// operand of an ldc that directly precedes one. A store whose value came from anything
        /// other than ldc or ldloc is skipped, and the walk continues to an earlier store.
        /// </summary>
        private static object FindAssignedValueForVariable(
            string searchedVariableName, 
            Instruction startInstruction
            )
        {
            for (Instruction current = startInstruction.Previous; current != null; current = current.Previous)
            {
                if (current.OpCode.Name.StartsWith("stloc.") &&
                    GetVariableName(current) == searchedVariableName)
                {
                    // *** the previous instruction assigns the actual value
                    Instruction previous = current.Previous;
                    if (previous != null)
                    {
                        if (previous.OpCode.Name.StartsWith("ldc."))
                        {
                            // Short forms such as ldc.i4.2 carry no operand, so those return null
                            // here, whereas GetAssignedValueForInstruction reads their value from
                            // the opcode name.
                            return previous.Operand;
                        }
                        else if (previous.OpCode.Name.StartsWith("ldloc."))
                        {
                            // *** in this case the local variable is overwritten by another local variable
                            // we wont follow further
                            return null;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Same backward walk as FindAssignedValueForVariable, but it yields a type. A castclass
        /// before the store gives its target type, and a callvirt gives the called method's
        /// declared return type. Stores fed by anything else are passed over in favour of earlier
        /// ones.
        /// </summary>
        private static TypeReference FindTypeOfAssignedValueForVariable(string searchedVariableName, Instruction startInstruction)
        {
            for (Instruction current = startInstruction.Previous; current != null; current = current.Previous)
            {
                if (current.OpCode.Name.StartsWith("stloc.") &&
                    GetVariableName(current) == searchedVariableName)
                {
                    Instruction previous = current.Previous;
                    if (previous != null)
                    {
                        if (previous.OpCode.Name.Equals("castclass"))
                        {
                            // *** cast operation
                            TypeReference type = previous.Operand as TypeReference;
                            if (type != null)
                            {
                                return type;
                            }
                        }
                        else if (previous.OpCode.Name.Equals("callvirt"))
                        {
                            // *** a direct call of a method
                            MethodReference callvirtMethodReference = previous.Operand as MethodReference;
                            if (callvirtMethodReference != null)
                            {
                                return callvirtMethodReference.MethodReturnType.ReturnType;

                            }
                        }
                    }
                }
            }
            return null;
        }




    }


}
