using System;
using System.Collections.Generic;
using System.Linq;
using Mono.Cecil;
using Mono.Cecil.Cil;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Visitor;

namespace OBNOZO.Sdk.Model.Extensions
{
    public class CodeInstruction
    {

        public static object CodeInstructionLock = new object();

        /// <summary>
        /// Set only when a sequence point is found; otherwise line and column stay 0 and Document
        /// stays null.
        /// </summary>
        public int LineNumber;
        public int ColumnNumber;
        public string Document;

        //Get or set the MethodDefinition which contain this instruction
        public MethodDefinition MethodDefinition { get; private set; }
        //Get or set the instruction
        public Instruction Instruction { get; private set; }

        public CodeInstruction(MethodDefinition _MethodDefinition, Instruction _Instruction)
        {
            this.MethodDefinition = _MethodDefinition;
            this.Instruction = _Instruction;
            Instruction filledInstruction = this.Instruction;
            // Walks backwards because only some instructions carry a sequence point; e.g. a
            // callvirt without one takes the StartLine of an earlier ldarg.0 that has one. The
            // loop stops at the method's first instruction.
            while (filledInstruction.SequencePoint == null)
                if (filledInstruction.Previous != null)
                    filledInstruction = filledInstruction.Previous;
                else break;
            if (filledInstruction.SequencePoint != null)
            {
                this.LineNumber = filledInstruction.SequencePoint.StartLine;
                this.ColumnNumber = filledInstruction.SequencePoint.StartColumn;
                this.Document = filledInstruction.SequencePoint.Document.Url;
            }
        }

        /// <summary>
        /// Copies only the suppression entries declared on the containing method; with no method
        /// the returned info is empty.
        /// </summary>
        public SuppressMessageInfo GetSuppressMessageInfo()
        {
            SuppressMessageInfo info = new SuppressMessageInfo();
            if (this.MethodDefinition != null)
            {
                info.AddSuppressedVisitors(this.MethodDefinition.GetSuppressMessageInfo().SuppressedVisitors);
            }
            return info;
        }

        public string FormattedForMessage
        {
            get
            {
                return string.Format("method '{0}', class '{1}'",
                    this.MethodDefinition.Name,
                    this.MethodDefinition.DeclaringType.FullName);
            }
        }

        private int TryToFindLineNumberWithApproach1()
        {
            int method = -1;
            string str = "";
            string str2 = "[TEMPNAME]";
            if (this.Instruction.OpCode.Code == Code.Ldstr)
            {
                string str3 = this.Instruction.Operand.ToString();
                str = Decompiler.DecompileMethod(this.MethodDefinition, true);
                int num2 = 1;
                foreach (string str4 in this.GetStringAsLine(str))
                {
                    if (str4.Contains(str3))
                    {
                        method = num2;
                    }
                    num2++;
                }
                return method;
            }
            Instruction instruction = null;
            int num3 = -1;
            try
            {
                for (int i = 0; i < this.MethodDefinition.Body.Instructions.Count<Instruction>(); i++)
                {
                    if (this.MethodDefinition.Body.Instructions[i] == this.Instruction)
                    {
                        // Matches by reference, so only this exact instruction is replaced; the
                        // original and its index are kept so the body can be restored at the end.
                        instruction = this.MethodDefinition.Body.Instructions[i];
                        num3 = i;
                        Instruction instr = this.CloneInstruction2(str2, this.MethodDefinition.Body.Instructions[i], this.MethodDefinition.Body, this.MethodDefinition);
                        int offset = this.MethodDefinition.Body.Instructions[i].Offset;
                        this.MethodDefinition.Body.Instructions[i] = instr;
                        // The new clone starts without the original's offset, so the offset is
                        // copied across to keep the body's offsets as they were.
                        this.MethodDefinition.Body.Instructions[i].Offset = offset;
                        break;
                    }
                }
                str = Decompiler.DecompileMethod(this.MethodDefinition, false);
                int num5 = 1;
                if (!str.Contains(str2))
                {
                    // When the operand is the CodeToRunElevated constructor, the marker is
                    // appended textually after RunWithElevatedPrivileges so the line search below
                    // can still find it.
                    if (this.Instruction.Operand is MemberReference && (this.Instruction.Operand as MemberReference).FullName == "System.Void Microsoft.SharePoint.SPSecurity/CodeToRunElevated::.ctor(System.Object,System.IntPtr)")
                    {
                        str = str.Replace("SPSecurity.RunWithElevatedPrivileges", "SPSecurity.RunWithElevatedPrivileges" + str2);
                    }
                    if (!str.Contains(str2))
                    {
                        // Caught below, which turns the result into -1 so ImproveSummary falls
                        // back to approach 2.
                        throw new Exception("Marker not found in source code, instruction not replaced?");
                    }
                }
                foreach (string str5 in this.GetStringAsLine(str))
                {
                    // A line counts only if it has both the marker and the member name as it reads
                    // in C#, with constructors as 'new TypeName' and the CodeToRunElevated
                    // constructor as RunWithElevatedPrivileges. Operands that are not member
                    // references never match, leaving -1.
                    if (str5.Contains(str2) && this.Instruction.Operand is MemberReference)
                    {
                        string name = (this.Instruction.Operand as MemberReference).Name;
                        if ((this.Instruction.Operand as MemberReference).FullName.Equals("System.Void Microsoft.SharePoint.SPSecurity/CodeToRunElevated::.ctor(System.Object,System.IntPtr)"))
                        {
                            name = "RunWithElevatedPrivileges";
                        }
                        if (name.Equals(".ctor"))
                        {
                            name = "new " + (this.Instruction.Operand as MemberReference).DeclaringType.Name;
                        }
                        if (str5.Contains(name))
                        {
                            // A second matching line makes the position ambiguous, so this throws
                            // and the catch sets -1.
                            if (method > 0)
                            {
                                throw new Exception("Line exists twice : Marker " + str2 + " Source: " + str);
                            }
                            method = num5;
                        }
                    }
                    num5++;
                }
            }
            catch (Exception)
            {
                method = -1;
            }
            // Runs after the catch as well, so the original instruction goes back at index num3
            // whether or not the search succeeded.
            if (instruction != null)
            {
                this.MethodDefinition.Body.Instructions[num3] = instruction;
            }
            return method;
        }

        private int TryToFindLineNumberWithApproach2(ElementSummary summary)
        {
            int method = -1;
            Instruction instruction = null;
            bool flag = true;
            try
            {
                // Both helpers scan backwards from the neighbouring instructions to find a point
                // where a whole statement can start.
                Instruction instructionBefore = this.GetInstructionBefore(this.Instruction.Previous);
                Instruction instructionAfter = this.GetInstructionAfter(this.Instruction.Next);
                if (instructionBefore == null)
                {
                    // With no such point found, the marker goes before the method's first
                    // instruction.
                    instructionBefore = this.MethodDefinition.Body.Instructions.First<Instruction>();
                }
                if (instructionBefore != null)
                {
                    ILProcessor iLProcessor = this.MethodDefinition.Body.GetILProcessor();
                    // Imports Console.ResetColor so the operand resolves in this module. A
                    // parameterless void call leaves the evaluation stack unchanged, so the
                    // inserted marker does not alter what the surrounding code computes.
                    instruction = iLProcessor.Create(OpCodes.Call, ((MemberReference)this.MethodDefinition).Module.Import(typeof(Console).GetMethod("ResetColor")));
                    // When that point directly follows an endfinally, the marker goes before
                    // instructionAfter instead and flag is cleared, so the line found is later
                    // reduced by one.
                    if ((instructionBefore.Previous != null) && (instructionBefore.Previous.OpCode.Code == Code.Endfinally))
                    {
                        iLProcessor.InsertBefore(instructionAfter, instruction);
                        flag = false;
                    }
                    else
                    {
                        iLProcessor.InsertBefore(instructionBefore, instruction);
                    }
                }
                string str = Decompiler.DecompileMethod(this.MethodDefinition, false);
                int num = 1;
                string item = "Console.ResetColor()";
                try
                {
                    if (!str.Contains(item))
                    {
                        if (instruction != null)
                        {
                            Code code = instruction.Previous.OpCode.Code;
                        }
                        if (this.Instruction.Operand is MemberReference && (this.Instruction.Operand as MemberReference).FullName == "System.Void Microsoft.SharePoint.SPSecurity/CodeToRunElevated::.ctor(System.Object,System.IntPtr)")
                        {
                            str = str.Replace("SPSecurity.RunWithElevatedPrivileges", "SPSecurity.RunWithElevatedPrivileges" + item);
                        }
                        if (!str.Contains(item))
                        {
                            throw new Exception("Marker not found in source code, instruction not replaced?");
                        }
                    }
                    // Every line containing the marker sets method, so the last one wins. When
                    // flag is false the number is moved up one line because the marker was placed
                    // after the instruction.
                    foreach (string str2 in this.GetStringAsLine(str))
                    {
                        if (str2.Contains(item))
                        {
                            if (this.Instruction.Operand is MemberReference)
                            {
                                string name = (this.Instruction.Operand as MemberReference).Name;
                                if ((this.Instruction.Operand as MemberReference).FullName.Equals("System.Void Microsoft.SharePoint.SPSecurity/CodeToRunElevated::.ctor(System.Object,System.IntPtr)"))
                                {
                                    name = "RunWithElevatedPrivileges";
                                }
                                if (name.Equals(".ctor"))
                                {
                                    name = "new " + (this.Instruction.Operand as MemberReference).DeclaringType.Name;
                                }
                                if (str2.Contains(name))
                                {
                                    if (method > 0)
                                    {
                                        throw new Exception("Line exists twice : Marker " + item + " Source: " + str);
                                    }
                                    method = num;
                                }
                            }
                            method = num;
                            if (!flag)
                            {
                                method--;
                            }
                        }
                        num++;
                    }
                    // Compares the found line with its neighbours in the source file, and str6
                    // skips a line holding an opening brace. If method is still -1, the indexing
                    // throws and the catch returns -1.
                    string[] strArray = LongFilenameHelper.ReadAllLines(summary.SourceCodeLocation);
                    string str4 = strArray[method - 1];
                    string str5 = ((method - 2) >= 0) ? strArray[method - 2] : "";
                    string str6 = (method < strArray.Length) ? strArray[method] : "";
                    if (str6.Contains("{"))
                    {
                        str6 = ((method + 1) < strArray.Length) ? strArray[method + 1] : "";
                    }
                    if (this.Instruction.OpCode.Code == Code.Callvirt)
                    {
                        string substring = (this.Instruction.Operand as MemberReference).Name;
                        if (!str4.Contains(substring))
                        {
                            if (str5.Contains(substring))
                            {
                                method--;
                            }
                            else if (str6.Contains(substring))
                            {
                                method++;
                            }
                        }
                    }
                    else if (this.Instruction.OpCode.Code != Code.Call)
                    {
                        // The same one-line adjustment for the CodeToRunElevated constructor,
                        // looking for RunWithElevatedPrivileges; plain call instructions are left
                        // as found.
                        if (((this.Instruction.OpCode.Code == Code.Newobj) && (this.Instruction.Operand as MemberReference).FullName.Contains("CodeToRunElevated")) && !str4.Contains("RunWithElevatedPrivileges"))
                        {
                            if (str5.Contains("RunWithElevatedPrivileges"))
                            {
                                method--;
                            }
                            else if (str6.Contains("RunWithElevatedPrivileges"))
                            {
                                method++;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    method = -1;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // The marker call is removed even after an exception, leaving the body as it was
                // before the insertion.
                if (instruction != null)
                {
                    this.MethodDefinition.Body.GetILProcessor().Remove(instruction);
                }
            }
            return method;
        }

        /// <summary>
        /// Fills the summary from the method, then takes the source line from approach 1, falling
        /// back to approach 2 on a negative result. Any exception leaves SourceCodeLineNumber at
        /// -1. Line, column and document come from the constructor, and an existing
        /// WspRelativeFilename is kept when there was no debug document.
        /// </summary>
        public ElementSummary ImproveSummary(ElementSummary summary)
        {
            lock (CodeInstructionLock)
            {
                int num = -1;
                try
                {
                    this.MethodDefinition.ImproveSummary(summary, "");
                    num = this.TryToFindLineNumberWithApproach1();
                    if (num < 0)
                    {
                        num = this.TryToFindLineNumberWithApproach2(summary);
                    }
                }
                catch
                {
                    //ignored
                }
                summary.LineNumber = LineNumber;
                summary.LinePosition = ColumnNumber;
                summary.SourceCodeLineNumber = num;
                if (Document != null)
                    summary.WspRelativeFilename = Document;
                return summary;
            }
        }

        /// <summary>
        /// Walks backwards from the given instruction. It returns an ldarg.0 or ldloc.0 itself, or
        /// the instruction just before a call, callvirt or ldstr, and null once the method start is
        /// passed.
        /// </summary>
        private Instruction GetInstructionAfter(Instruction instruction)
        {
            Instruction instruction2 = instruction;
            while (instruction2 != null)
            {
                if ((instruction2.OpCode.Code == Code.Ldarg_0) || (instruction2.OpCode.Code == Code.Ldloc_0))
                {
                    return instruction2;
                }
                if ((instruction2.OpCode.Code == Code.Callvirt) || (instruction2.OpCode.Code == Code.Call))
                {
                    return instruction2.Previous;
                }
                if (instruction2.OpCode.Code == Code.Ldstr)
                {
                    return instruction2.Previous;
                }
                instruction2 = instruction2.Previous;
            }
            return null;
        }

        /// <summary>
        /// Also walks backwards. Loads of argument 0 or local 0 and ldftn are returned themselves;
        /// after a call, pop, endfinally or ldstr the following instruction is returned.
        /// </summary>
        private Instruction GetInstructionBefore(Instruction instruction)
        {
            Instruction instruction2 = instruction;
            while (instruction2 != null)
            {
                if ((instruction2.OpCode.Code == Code.Ldarg_0) || (instruction2.OpCode.Code == Code.Ldloc_0) || (instruction2.OpCode.Code == Code.Ldftn))
                {
                    return instruction2;
                }
                if (instruction2.OpCode.Code == Code.Call)
                {
                    return instruction2.Next;
                }
                if (instruction2.OpCode.Code == Code.Pop)
                {
                    return instruction2.Next;
                }
                if (instruction2.OpCode.Code == Code.Ldstr)
                {
                    // A string stored straight into a local completes a statement, so the point
                    // moves past the stloc as well.
                    string name = instruction2.Next.OpCode.Name;
                    if (name.StartsWith("stloc"))
                    {
                        return instruction2.Next.Next;
                    }
                    return instruction2.Next;
                }
                if (instruction2.OpCode.Code == Code.Endfinally)
                {
                    return instruction2.Next;
                }
                instruction2 = instruction2.Previous;
            }
            return null;
        }

        private IEnumerable<string> GetStringAsLine(string decompiledMethod)
        {
            return decompiledMethod.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
        }

        /// <summary>
        /// Builds a new instruction with the same opcode and an equivalent operand, except that
        /// method operands become marked clones. Branch and switch operands are left unset.
        /// </summary>
        private Instruction CloneInstruction2(string markerOfReferences, Instruction instr, MethodBody nb, MethodDefinition source)
        {
            Instruction item = Instruction.Create(OpCodes.Nop);
            item.OpCode = instr.OpCode;
            switch (instr.OpCode.OperandType)
            {
                case OperandType.InlineArg:
                case OperandType.ShortInlineArg:
                if (instr.Operand == nb.ThisParameter)
                {
                    item.Operand = nb.ThisParameter;
                    break;
                }
                // Maps the parameter by position; in the only caller nb is the body of source, so
                // the same parameter results.
                int index = nb.Method.Parameters.IndexOf((ParameterDefinition)instr.Operand);
                item.Operand = source.Parameters[index];
                break;

                case OperandType.InlineVar:
                case OperandType.ShortInlineVar:
                {
                    int num2 = nb.Variables.IndexOf((VariableDefinition)instr.Operand);
                    item.Operand = nb.Variables[num2];
                    break;
                }
                case OperandType.InlineField:
                item.Operand = (FieldReference)instr.Operand;
                break;

                case OperandType.InlineMethod:
                item.Operand = CloneMethodReference(instr.Operand as MethodReference, markerOfReferences);
                break;

                case OperandType.InlineType:
                item.Operand = (TypeReference)instr.Operand;
                break;

                case OperandType.InlineTok:
                if (instr.Operand is TypeReference)
                {
                    item.Operand = instr.Operand as TypeReference;
                }
                else if (instr.Operand is FieldReference)
                {
                    item.Operand = instr.Operand as FieldReference;
                }
                else if (instr.Operand is MethodReference)
                {
                    item.Operand = instr.Operand as MethodReference;
                }
                break;

                case OperandType.InlineBrTarget:
                case OperandType.InlineSwitch:
                case OperandType.ShortInlineBrTarget:
                    break;

                default:
                item.Operand = instr.Operand;
                break;
            }
            return item;
        }

        /// <summary>
        /// Copies the name, return type, declaring type, this-flag and token. For constructors the
        /// marker goes onto the declaring type's name; otherwise the name becomes the reference's
        /// string form plus the marker. Parameters and generic parameters are shared, not copied.
        /// </summary>
        private MethodReference CloneMethodReference(MethodReference oldreference, string markerOfReferences)
        {
            MethodReference reference = new MethodReference(oldreference.Name, oldreference.ReturnType, oldreference.DeclaringType);
            reference.HasThis = oldreference.HasThis;
            reference.MetadataToken = oldreference.MetadataToken;
            if (oldreference.Name.StartsWith(".ctor"))
            {
                if (reference.DeclaringType.Name == "CodeToRunElevated")
                {
                    reference.DeclaringType = this.CloneTypeReference(reference.DeclaringType, markerOfReferences);
                }
                else
                {
                    reference.DeclaringType = this.CloneTypeReference(reference.DeclaringType, markerOfReferences);
                }
            }
            else
            {
                reference.Name = reference + markerOfReferences;
            }
            foreach (ParameterDefinition definition in oldreference.Parameters)
            {
                reference.Parameters.Add(definition);
            }
            foreach (GenericParameter parameter2 in oldreference.GenericParameters)
            {
                reference.GenericParameters.Add(parameter2);
            }
            return reference;
        }

        /// <summary>
        /// Builds a type reference in the same namespace and module with the marker appended to the
        /// name. It keeps the token and generic parameters and sets no scope.
        /// </summary>
        private TypeReference CloneTypeReference(TypeReference oldreference, string markerOfReferences)
        {
            TypeReference reference = new TypeReference(oldreference.Namespace, oldreference.Name + markerOfReferences, oldreference.Module, null, oldreference.IsValueType);
            reference.MetadataToken = oldreference.MetadataToken;
            foreach (GenericParameter parameter in oldreference.GenericParameters)
            {
                reference.GenericParameters.Add(parameter);
            }
            return reference;
        }
    }
}
