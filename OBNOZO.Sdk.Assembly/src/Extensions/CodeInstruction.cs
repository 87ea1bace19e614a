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
            int lineNumber = -1;
            string source = "";
            string marker = "[TEMPNAME]";
            if (this.Instruction.OpCode.Code == Code.Ldstr)
            {
                string literal = this.Instruction.Operand.ToString();
                source = Decompiler.DecompileMethod(this.MethodDefinition, true);
                int currentLine = 1;
                foreach (string line in this.GetStringAsLine(source))
                {
                    if (line.Contains(literal))
                    {
                        lineNumber = currentLine;
                    }
                    currentLine++;
                }
                return lineNumber;
            }
            Instruction instruction = null;
            int replacedIndex = -1;
            try
            {
                for (int i = 0; i < this.MethodDefinition.Body.Instructions.Count<Instruction>(); i++)
                {
                    if (this.MethodDefinition.Body.Instructions[i] == this.Instruction)
                    {
                        // Matches by reference, so only this exact instruction is replaced; the
                        // original and its index are kept so the body can be restored at the end.
                        instruction = this.MethodDefinition.Body.Instructions[i];
                        replacedIndex = i;
                        Instruction instr = this.CloneInstruction2(marker, this.MethodDefinition.Body.Instructions[i], this.MethodDefinition.Body, this.MethodDefinition);
                        int offset = this.MethodDefinition.Body.Instructions[i].Offset;
                        this.MethodDefinition.Body.Instructions[i] = instr;
                        // The new clone starts without the original's offset, so the offset is
                        // copied across to keep the body's offsets as they were.
                        this.MethodDefinition.Body.Instructions[i].Offset = offset;
                        break;
                    }
                }
                source = Decompiler.DecompileMethod(this.MethodDefinition, false);
                int currentLine = 1;
                if (!source.Contains(marker))
                {
                    // When the operand is the CodeToRunElevated constructor, the marker is
                    // appended textually after RunWithElevatedPrivileges so the line search below
                    // can still find it.
                    if (this.Instruction.Operand is MemberReference && (this.Instruction.Operand as MemberReference).FullName == "System.Void Microsoft.SharePoint.SPSecurity/CodeToRunElevated::.ctor(System.Object,System.IntPtr)")
                    {
                        source = source.Replace("SPSecurity.RunWithElevatedPrivileges", "SPSecurity.RunWithElevatedPrivileges" + marker);
                    }
                    if (!source.Contains(marker))
                    {
                        // Caught below, which turns the result into -1 so ImproveSummary falls
                        // back to approach 2.
                        throw new Exception("Marker not found in source code, instruction not replaced?");
                    }
                }
                foreach (string line in this.GetStringAsLine(source))
                {
                    // A line counts only if it has both the marker and the member name as it reads
                    // in C#, with constructors as 'new TypeName' and the CodeToRunElevated
                    // constructor as RunWithElevatedPrivileges. Operands that are not member
                    // references never match, leaving -1.
                    if (line.Contains(marker) && this.Instruction.Operand is MemberReference)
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
                        if (line.Contains(name))
                        {
                            // A second matching line makes the position ambiguous, so this throws
                            // and the catch sets -1.
                            if (lineNumber > 0)
                            {
                                throw new Exception("Line exists twice : Marker " + marker + " Source: " + source);
                            }
                            lineNumber = currentLine;
                        }
                    }
                    currentLine++;
                }
            }
            catch (Exception)
            {
                lineNumber = -1;
            }
            // Runs after the catch as well, so the original instruction goes back at index
            // replacedIndex whether or not the search succeeded.
            if (instruction != null)
            {
                this.MethodDefinition.Body.Instructions[replacedIndex] = instruction;
            }
            return lineNumber;
        }

        private int TryToFindLineNumberWithApproach2(ElementSummary summary)
        {
            int lineNumber = -1;
            Instruction markerCall = null;
            bool markerPrecedesInstruction = true;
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
                    markerCall = iLProcessor.Create(OpCodes.Call, ((MemberReference)this.MethodDefinition).Module.Import(typeof(Console).GetMethod("ResetColor")));
                    // When that point directly follows an endfinally, the marker goes before
                    // instructionAfter instead and markerPrecedesInstruction is cleared, so the
                    // line found is later reduced by one.
                    if ((instructionBefore.Previous != null) && (instructionBefore.Previous.OpCode.Code == Code.Endfinally))
                    {
                        iLProcessor.InsertBefore(instructionAfter, markerCall);
                        markerPrecedesInstruction = false;
                    }
                    else
                    {
                        iLProcessor.InsertBefore(instructionBefore, markerCall);
                    }
                }
                string source = Decompiler.DecompileMethod(this.MethodDefinition, false);
                int currentLine = 1;
                string marker = "Console.ResetColor()";
                try
                {
                    if (!source.Contains(marker))
                    {
                        if (markerCall != null)
                        {
                            Code code = markerCall.Previous.OpCode.Code;
                        }
                        if (this.Instruction.Operand is MemberReference && (this.Instruction.Operand as MemberReference).FullName == "System.Void Microsoft.SharePoint.SPSecurity/CodeToRunElevated::.ctor(System.Object,System.IntPtr)")
                        {
                            source = source.Replace("SPSecurity.RunWithElevatedPrivileges", "SPSecurity.RunWithElevatedPrivileges" + marker);
                        }
                        if (!source.Contains(marker))
                        {
                            throw new Exception("Marker not found in source code, instruction not replaced?");
                        }
                    }
                    // Every line containing the marker sets lineNumber, so the last one wins. When
                    // markerPrecedesInstruction is false the number is moved up one line because
                    // the marker was placed after the instruction.
                    foreach (string line in this.GetStringAsLine(source))
                    {
                        if (line.Contains(marker))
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
                                if (line.Contains(name))
                                {
                                    if (lineNumber > 0)
                                    {
                                        throw new Exception("Line exists twice : Marker " + marker + " Source: " + source);
                                    }
                                    lineNumber = currentLine;
                                }
                            }
                            lineNumber = currentLine;
                            if (!markerPrecedesInstruction)
                            {
                                lineNumber--;
                            }
                        }
                        currentLine++;
                    }
                    // Compares the found line with its neighbours in the source file, and
                    // nextLine skips a line holding an opening brace. If lineNumber is still -1,
                    // the indexing throws and the catch returns -1.
                    string[] sourceLines = LongFilenameHelper.ReadAllLines(summary.SourceCodeLocation);
                    string foundLine = sourceLines[lineNumber - 1];
                    string previousLine = ((lineNumber - 2) >= 0) ? sourceLines[lineNumber - 2] : "";
                    string nextLine = (lineNumber < sourceLines.Length) ? sourceLines[lineNumber] : "";
                    if (nextLine.Contains("{"))
                    {
                        nextLine = ((lineNumber + 1) < sourceLines.Length) ? sourceLines[lineNumber + 1] : "";
                    }
                    if (this.Instruction.OpCode.Code == Code.Callvirt)
                    {
                        string substring = (this.Instruction.Operand as MemberReference).Name;
                        if (!foundLine.Contains(substring))
                        {
                            if (previousLine.Contains(substring))
                            {
                                lineNumber--;
                            }
                            else if (nextLine.Contains(substring))
                            {
                                lineNumber++;
                            }
                        }
                    }
                    else if (this.Instruction.OpCode.Code != Code.Call)
                    {
                        // The same one-line adjustment for the CodeToRunElevated constructor,
                        // looking for RunWithElevatedPrivileges; plain call instructions are left
                        // as found.
                        if (((this.Instruction.OpCode.Code == Code.Newobj) && (this.Instruction.Operand as MemberReference).FullName.Contains("CodeToRunElevated")) && !foundLine.Contains("RunWithElevatedPrivileges"))
                        {
                            if (previousLine.Contains("RunWithElevatedPrivileges"))
                            {
                                lineNumber--;
                            }
                            else if (nextLine.Contains("RunWithElevatedPrivileges"))
                            {
                                lineNumber++;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    lineNumber = -1;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // The marker call is removed even after an exception, leaving the body as it was
                // before the insertion.
                if (markerCall != null)
                {
                    this.MethodDefinition.Body.GetILProcessor().Remove(markerCall);
                }
            }
            return lineNumber;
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
                int sourceLineNumber = -1;
                try
                {
                    this.MethodDefinition.ImproveSummary(summary, "");
                    sourceLineNumber = this.TryToFindLineNumberWithApproach1();
                    if (sourceLineNumber < 0)
                    {
                        sourceLineNumber = this.TryToFindLineNumberWithApproach2(summary);
                    }
                }
                catch
                {
                    //ignored
                }
                summary.LineNumber = LineNumber;
                summary.LinePosition = ColumnNumber;
                summary.SourceCodeLineNumber = sourceLineNumber;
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
            Instruction current = instruction;
            while (current != null)
            {
                if ((current.OpCode.Code == Code.Ldarg_0) || (current.OpCode.Code == Code.Ldloc_0))
                {
                    return current;
                }
                if ((current.OpCode.Code == Code.Callvirt) || (current.OpCode.Code == Code.Call))
                {
                    return current.Previous;
                }
                if (current.OpCode.Code == Code.Ldstr)
                {
                    return current.Previous;
                }
                current = current.Previous;
            }
            return null;
        }

        /// <summary>
        /// Also walks backwards. Loads of argument 0 or local 0 and ldftn are returned themselves;
        /// after a call, pop, endfinally or ldstr the following instruction is returned.
        /// </summary>
        private Instruction GetInstructionBefore(Instruction instruction)
        {
            Instruction current = instruction;
            while (current != null)
            {
                if ((current.OpCode.Code == Code.Ldarg_0) || (current.OpCode.Code == Code.Ldloc_0) || (current.OpCode.Code == Code.Ldftn))
                {
                    return current;
                }
                if (current.OpCode.Code == Code.Call)
                {
                    return current.Next;
                }
                if (current.OpCode.Code == Code.Pop)
                {
                    return current.Next;
                }
                if (current.OpCode.Code == Code.Ldstr)
                {
                    // A string stored straight into a local completes a statement, so the point
                    // moves past the stloc as well.
                    string name = current.Next.OpCode.Name;
                    if (name.StartsWith("stloc"))
                    {
                        return current.Next.Next;
                    }
                    return current.Next;
                }
                if (current.OpCode.Code == Code.Endfinally)
                {
                    return current.Next;
                }
                current = current.Previous;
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
        private Instruction CloneInstruction2(string markerOfReferences, Instruction instr, MethodBody body, MethodDefinition source)
        {
            Instruction clone = Instruction.Create(OpCodes.Nop);
            clone.OpCode = instr.OpCode;
            switch (instr.OpCode.OperandType)
            {
                case OperandType.InlineArg:
                case OperandType.ShortInlineArg:
                if (instr.Operand == body.ThisParameter)
                {
                    clone.Operand = body.ThisParameter;
                    break;
                }
                // Maps the parameter by position; in the only caller body is the body of source, so
                // the same parameter results.
                int index = body.Method.Parameters.IndexOf((ParameterDefinition)instr.Operand);
                clone.Operand = source.Parameters[index];
                break;

                case OperandType.InlineVar:
                case OperandType.ShortInlineVar:
                {
                    int variableIndex = body.Variables.IndexOf((VariableDefinition)instr.Operand);
                    clone.Operand = body.Variables[variableIndex];
                    break;
                }
                case OperandType.InlineField:
                clone.Operand = (FieldReference)instr.Operand;
                break;

                case OperandType.InlineMethod:
                clone.Operand = CloneMethodReference(instr.Operand as MethodReference, markerOfReferences);
                break;

                case OperandType.InlineType:
                clone.Operand = (TypeReference)instr.Operand;
                break;

                case OperandType.InlineTok:
                if (instr.Operand is TypeReference)
                {
                    clone.Operand = instr.Operand as TypeReference;
                }
                else if (instr.Operand is FieldReference)
                {
                    clone.Operand = instr.Operand as FieldReference;
                }
                else if (instr.Operand is MethodReference)
                {
                    clone.Operand = instr.Operand as MethodReference;
                }
                break;

                case OperandType.InlineBrTarget:
                case OperandType.InlineSwitch:
                case OperandType.ShortInlineBrTarget:
                    break;

                default:
                clone.Operand = instr.Operand;
                break;
            }
            return clone;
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
            foreach (GenericParameter genericParameter in oldreference.GenericParameters)
            {
                reference.GenericParameters.Add(genericParameter);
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
