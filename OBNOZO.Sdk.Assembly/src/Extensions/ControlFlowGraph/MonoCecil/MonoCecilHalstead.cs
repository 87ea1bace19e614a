/*
 * Counts Halstead operators and operands over the IL instructions of one or more methods and
 * derives vocabulary, length and volume from them. CountOperatorsAndOperands passes each
 * instruction through a chain of classifiers, and the first one that recognises it records it.
 * Recording goes through the CountOperator and CountOperand overloads, which bump a usage counter
 * and add the value to a matching set. Distinct figures come from the set sizes and totals from
 * the counters. Union merges another instance's sets and counters into this one.
 */
using System.Collections.Generic;
using System;
using System.Globalization;
using Mono.Cecil;
using Mono.Cecil.Cil;
using ICSharpCode.Decompiler;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.MonoCecil
{
    public class MonoCecilHalstead
    {
        /// <summary>
        /// Operator sets: method references and function-pointer types as objects, and arithmetic
        /// and store opcodes as normalised Code values.
        /// </summary>
        internal HashSet<object> MOperatorNodes = new HashSet<object>();
        internal HashSet<Code> MOperatorOpCodes = new HashSet<Code>();
        /// <summary>
        /// Operand sets are split by kind: objects (instructions, fields, type operands, methods),
        /// integer constants, floating constants and string literals. Because the sets are
        /// separate, the value 1 loaded as an integer and as a float counts as two distinct
        /// operands.
        /// </summary>
        internal HashSet<object> MOperandNodes = new HashSet<object>();
        internal HashSet<long> MOperandLongs = new HashSet<long>();
        internal HashSet<double> MOperandDoubles = new HashSet<double>();
        internal HashSet<string> MOperandStrings = new HashSet<string>();

        /// <summary>
        /// These counters count every occurrence, repeats included, whereas the sets keep each
        /// value once.
        /// </summary>
        private int _mOperatorNodesUsages;
        private int _mOperatorOpCodesUsages;
        private int _mOperandNodesUsages;
        private int _mOperandLongsUsages;
        private int _mOperandDoublesUsages;
        private int _mOperandStringsUsages;

        #region Not so halstead

        /// <summary>
        /// Sums the sizes of the two operator sets; an opcode and a method reference never merge
        /// because they live in different sets.
        /// </summary>
        public int DistinctOperators
        {
            get
            {
                return MOperatorNodes.Count + MOperatorOpCodes.Count;
            }
        }

        public int DistinctOperands
        {
            get
            {
                return MOperandNodes.Count + MOperandLongs.Count + MOperandDoubles.Count + MOperandStrings.Count;
            }
        }

        #endregion

        public int TotalOperators
        {
            get
            {
                return _mOperatorNodesUsages + _mOperatorOpCodesUsages;
            }
        }

        public int TotalOperands
        {
            get
            {
                return _mOperandNodesUsages + _mOperandLongsUsages + _mOperandDoublesUsages + _mOperandStringsUsages;
            }
        }

        public int Vocabulary
        {
            get
            {
                return DistinctOperators + DistinctOperands;
            }
        }

        public int Length
        {
            get
            {
                return TotalOperators + TotalOperands;
            }
        }

        /// <summary>
        /// Example: Length 10 with Vocabulary 8 gives 10 * 3 = 30. Math.Log returns negative
        /// infinity for Vocabulary 0 and 0 for Vocabulary 1, and Math.Max clamps both to 0, so such
        /// counts yield volume 0.
        /// </summary>
        public double Volume
        {
            get
            {
                return Length * Math.Max(0, Math.Log(Vocabulary, 2));
            }
        }

        public MonoCecilHalstead(MethodDefinition method)
        {
            CountOperatorsAndOperands(method);
        }

        /// <summary>
        /// Accumulates every method into this one instance, so distinct counts reflect the
        /// vocabulary shared across the list; an empty list leaves every count at zero.
        /// </summary>
        public MonoCecilHalstead(List<MethodDefinition> methods)
        {
            foreach (var method in methods)
                CountOperatorsAndOperands(method);
        }

        /// <summary>
        /// Precondition: the method has an IL body, since Body.Instructions is read directly. The
        /// classifiers run in a fixed order and the first that returns true ends the chain.
        /// Instructions none of them recognise, such as branches, comparisons, dup and pop, add
        /// nothing.
        /// </summary>
        private void CountOperatorsAndOperands(MethodDefinition method)
        {
            foreach (var instruction in method.Body.Instructions)
            {
                if (IsPrimitiveLoad(instruction)) continue;
                if (IsStringLoad(instruction)) continue;
                if (IsLocalOrArgumentLoad(method, instruction)) continue;
                if (IsFieldLoad(instruction)) continue;
                if (IsOpCodeOperator(method, instruction)) continue;
                if (IsMethodCall(instruction)) continue;
                if (IsLocalOrArgumentStore(method, instruction)) continue;
                // Last in the chain, so its result is not needed.
                IsFieldStore(instruction);
            }
        }

        /// <summary>
        /// Object overload, reached for method references and function-pointer types at call sites.
        /// </summary>
        private void CountOperator(object oper)
        {
            _mOperatorNodesUsages++;
            MOperatorNodes.Add(oper);
        }

        private void CountOperator(Code oper)
        {
            _mOperatorOpCodesUsages++;
            MOperatorOpCodes.Add(oper);
        }

        /// <summary>
        /// Overload resolution picks this for reference-typed operands; integer, floating and
        /// string literals go to the typed overloads below and so stay in their own sets.
        /// </summary>
        private void CountOperand(object operand)
        {
            _mOperandNodesUsages++;
            MOperandNodes.Add(operand);
        }

        private void CountOperand(string operand)
        {
            _mOperandStringsUsages++;
            MOperandStrings.Add(operand);
        }

        private void CountOperand(long operand)
        {
            _mOperandLongsUsages++;
            MOperandLongs.Add(operand);
        }

        private void CountOperand(double operand)
        {
            _mOperandDoublesUsages++;
            MOperandDoubles.Add(operand);
        }

        #region Idetification and counting
        /// <summary>
        /// One shared Instruction stands for every ldnull, so all null loads collapse into a single
        /// distinct operand.
        /// </summary>
        private static Instruction _nullNode = Instruction.Create(OpCodes.Ldnull);

        /// <summary>
        /// Short constant forms map to the same long as the general forms: ldc.i4.5 and ldc.i4.s 5
        /// both record 5L, giving one distinct operand with two usages.
        /// </summary>
        private bool IsPrimitiveLoad(Instruction instruction)
        {
            switch (instruction.OpCode.Code)
            {
                case Code.Ldnull:
                    CountOperand(_nullNode);
                    return true;
                case Code.Ldc_I4_M1:
                    CountOperand(-1L);
                    return true;
                case Code.Ldc_I4_0:
                    CountOperand(0L);
                    return true;
                case Code.Ldc_I4_1:
                    CountOperand(1L);
                    return true;
                case Code.Ldc_I4_2:
                    CountOperand(2L);
                    return true;
                case Code.Ldc_I4_3:
                    CountOperand(3L);
                    return true;
                case Code.Ldc_I4_4:
                    CountOperand(4L);
                    return true;
                case Code.Ldc_I4_5:
                    CountOperand(5L);
                    return true;
                case Code.Ldc_I4_6:
                    CountOperand(6L);
                    return true;
                case Code.Ldc_I4_7:
                    CountOperand(7L);
                    return true;
                case Code.Ldc_I4_8:
                    CountOperand(8L);
                    return true;
                case Code.Ldc_I4:
                case Code.Ldc_I4_S:
                case Code.Ldc_I8:
                    // Convert.ToInt64 widens the sbyte, int or long operand, so all integer
                    // constant forms share MOperandLongs.
                    var operandLong = Convert.ToInt64(instruction.Operand, CultureInfo.InvariantCulture);
                    CountOperand(operandLong);
                    return true;
                case Code.Ldc_R4:
                case Code.Ldc_R8:
                    // A float operand widens to double, so 0.1f and an ldc.r8 0.1 remain different
                    // values.
                    var operandDouble = Convert.ToDouble(instruction.Operand, CultureInfo.InvariantCulture);
                    CountOperand(operandDouble);
                    return true;
                default:
                    return false;
            }
        }

        private bool IsStringLoad(Instruction instruction)
        {
            if (instruction.OpCode.Code != Code.Ldstr) return false;
            // The literal text is the operand, so equal strings loaded anywhere count once as
            // distinct.
            var operand = instruction.Operand.ToString();
            CountOperand(operand);
            return true;
        }

        /// <summary>
        /// Counts argument and local loads, address loads included, as operands; store opcodes
        /// return false here and are handled by IsLocalOrArgumentStore.
        /// </summary>
        private bool IsLocalOrArgumentLoad(MethodDefinition method, Instruction instruction)
        {
            switch (instruction.OpCode.Code)
            {
                case Code.Stloc_0:
                case Code.Stloc_1:
                case Code.Stloc_2:
                case Code.Stloc_3:
                case Code.Starg_S:
                    return false;

                case Code.Ldarg_0:
                case Code.Ldarg_1:
                case Code.Ldarg_2:
                case Code.Ldarg_3:
                case Code.Ldloc_0:
                case Code.Ldloc_1:
                case Code.Ldloc_2:
                case Code.Ldloc_3:
                case Code.Ldarg_S:
                case Code.Ldarga_S:
                case Code.Ldloc_S:
                case Code.Ldloca_S:
                case Code.Ldarg:
                case Code.Ldarga:
                case Code.Ldloc:
                case Code.Ldloca:
                    break;

                case Code.Starg:
                    return false;
                default:
                    return false;
            }
            // When MonoHelpers.IsGeneratedCode reports the method, loads are not counted here, and
            // since no later classifier matches them they add nothing.
            if (MonoHelpers.IsGeneratedCode(method))
                return false;

            // The load instruction itself is recorded as the operand, rather than the variable it
            // reads.
            CountOperand(instruction);
            return true;
        }

        /// <summary>
        /// Static and instance field loads, address loads included, count the FieldReference as an
        /// operand.
        /// </summary>
        private bool IsFieldLoad(Instruction instruction)
        {
            switch (instruction.OpCode.Code)
            {
                case Code.Ldsfld:
                case Code.Ldsflda:
                case Code.Ldfld:
                case Code.Ldflda:
                    FieldReference field = (FieldReference)instruction.Operand;
                    CountOperand(field);
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Overflow-checked and unsigned variants fold into one base code: add and add.ovf.un both
        /// record Code.Add, which gives one distinct operator with two usages.
        /// </summary>
        private bool IsOpCodeOperator(MethodDefinition method, Instruction instruction)
        {
            Code op;
            switch (instruction.OpCode.Code)
            {
                case Code.Add:
                case Code.Add_Ovf:
                case Code.Add_Ovf_Un:
                    op = Code.Add;
                    break;
                case Code.And:
                    op = Code.And;
                    break;
                case Code.Div:
                case Code.Div_Un:
                    op = Code.Div;
                    break;
                // dup, pop and throw return false and, matching no later classifier, add nothing.
                case Code.Dup:
                case Code.Pop:
                    return false;
                // isinst records both the operator and its type operand.
                case Code.Isinst:
                    op = Code.Isinst;
                    var operandIsinst = instruction.Operand;
                    CountOperand(operandIsinst);
                    break;
                case Code.Mul:
                case Code.Mul_Ovf:
                case Code.Mul_Ovf_Un:
                    op = Code.Mul;
                    break;
                case Code.Neg:
                    op = Code.Neg;
                    break;
                // A return is an operator only when the method returns a value; in void methods it
                // adds nothing.
                case Code.Ret:
                    if (method.ReturnType.IsVoid())
                        return false;

                    op = Code.Ret;
                    break;
                case Code.Not:
                    op = Code.Not;
                    break;
                case Code.Or:
                    op = Code.Or;
                    break;
                case Code.Rem:
                case Code.Rem_Un:
                    op = Code.Rem;
                    break;
                case Code.Shl:
                    op = Code.Shl;
                    break;
                case Code.Shr:
                case Code.Shr_Un:
                    op = Code.Shr;
                    break;
                case Code.Sub:
                case Code.Sub_Ovf:
                case Code.Sub_Ovf_Un:
                    op = Code.Sub;
                    break;
                case Code.Throw:
                    return false;
                case Code.Xor:
                    op = Code.Xor;
                    break;

                default:
                    return false;
            }

            CountOperator(op);
            return true;
        }

        /// <summary>
        /// Each call site records its target as an operator: a FunctionPointerType for calli, and a
        /// MethodReference for jmp, call, newobj and callvirt.
        /// </summary>
        private bool IsMethodCall(Instruction instruction)
        {
            FunctionPointerType callsiteCall;
            MethodReference normalCall;
            switch (instruction.OpCode.Code)
            {
                case Code.Calli:
                    callsiteCall = (FunctionPointerType)instruction.Operand;
                    CountOperator(callsiteCall);
                    if (callsiteCall.ReturnType.IsVoid() || instruction.OpCode.Code == Code.Newobj)
                    {
                        CountOperand(callsiteCall);
                    }
                    if (callsiteCall.IsGenericInstance)
                    {
                        foreach (var genericParameter in callsiteCall.GenericParameters)
                        {
                            CountOperand(genericParameter);
                        }
                    }
                    return true;

                // The called method also counts as an operand for newobj and for void-returning
                // calls. For a generic instance, each of its generic parameters becomes an operand
                // too.
                case Code.Jmp:
                case Code.Call:
                case Code.Newobj:
                case Code.Callvirt:
                    normalCall = (MethodReference)instruction.Operand;
                    CountOperator(normalCall);
                    if (normalCall.ReturnType.IsVoid() || instruction.OpCode.Code == Code.Newobj)
                    {
                        CountOperand(normalCall);
                    }
                    if (normalCall.IsGenericInstance)
                    {
                        foreach (var genericParameter in normalCall.GenericParameters)
                        {
                            CountOperand(genericParameter);
                        }
                    }
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Every local or argument store counts its operand plus the shared Code.Stloc operator.
        /// All stores, field stores included, therefore form one distinct operator. Nothing is
        /// counted when IsGeneratedCode reports the method.
        /// </summary>
        private bool IsLocalOrArgumentStore(MethodReference method, Instruction instruction)
        {
            switch (instruction.OpCode.Code)
            {
                case Code.Stloc_0:
                case Code.Stloc_1:
                case Code.Stloc_2:
                case Code.Stloc_3:
                case Code.Starg_S:
                case Code.Stloc_S:
                case Code.Starg:
                case Code.Stloc:
                    if (MonoHelpers.IsGeneratedCode(method))
                        return false;
                    CountOperand(instruction.Operand);
                    CountOperator(Code.Stloc);
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Field stores count the FieldReference as an operand and reuse Code.Stloc as the
        /// operator.
        /// </summary>
        private void IsFieldStore(Instruction instruction)
        {
            switch (instruction.OpCode.Code)
            {
                case Code.Stfld:
                case Code.Stsfld:
                    FieldReference field = (FieldReference)instruction.Operand;
                    CountOperand(field);
                    CountOperator(Code.Stloc);
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Adds the other instance's counters and unions its sets, so shared values stay single. If
        /// both instances counted Code.Add once, the merged result has one distinct Add and two
        /// usages. A null argument leaves this instance unchanged.
        /// </summary>
        internal void Union(MonoCecilHalstead other)
        {
            if (other == null)
                return;
            _mOperatorNodesUsages += other._mOperatorNodesUsages;
            _mOperatorOpCodesUsages += other._mOperatorOpCodesUsages;
            _mOperandNodesUsages += other._mOperandNodesUsages;
            _mOperandLongsUsages += other._mOperandLongsUsages;
            _mOperandDoublesUsages += other._mOperandDoublesUsages;
            _mOperandStringsUsages += other._mOperandStringsUsages;
            MOperatorNodes.UnionWith(other.MOperatorNodes);
            MOperatorOpCodes.UnionWith(other.MOperatorOpCodes);
            MOperandNodes.UnionWith(other.MOperandNodes);
            MOperandLongs.UnionWith(other.MOperandLongs);
            MOperandDoubles.UnionWith(other.MOperandDoubles);
            MOperandStrings.UnionWith(other.MOperandStrings);
        }
    }
}
