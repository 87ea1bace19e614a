#region Using directives

using System;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using ICSharpCode.Decompiler;
using Mono.Cecil;
using Mono.Cecil.Cil;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.Visitor;
using System.Collections.Generic;
using System.Reflection;

#endregion

namespace OBNOZO.Sdk.Model.Extensions
{
    /// <summary>
    /// Contains helper extension methods for the <see cref="Mono.Cecil"/> framework.
    /// </summary>
    public static class CecilExtensions
    {
        /// <summary>
        /// Gets the readable name for a <see cref="MethodReference"/>.
        /// </summary>
        /// <param name="methodDefinition">The method definition.</param>
        /// <returns>The human readable name for the method reference.</returns>
        public static string GetReadableName(this MethodReference methodDefinition)
        {
            // DeclaringType.FullName keeps Cecil's form, so a nested type appears as Outer/Inner
            // rather than Outer+Inner.
            string output = methodDefinition.DeclaringType.FullName;
            // Every occurrence of get_ and set_ is removed, not only a leading one, so both
            // accessors map to the property name. Example: type N.C with method get_Title or
            // set_Title gives N.C::Title in both cases.
            string methodName = methodDefinition.Name.Replace("get_", string.Empty).Replace("set_", string.Empty);

            output += "::" + methodName;

            return output;
        }

        /// <summary>
        /// This methods tries to provide info at least on the so called "sequence point" (line + position)
        /// out of the assembly's PDB information. If we can't find it we have no debug info but still provide the path.
        /// </summary>
        /// <param name="typeDefinition">The type definition.</param>
        /// <param name="elementsummary">The summary.</param>
        /// <returns>The improved summary.</returns>
        public static ElementSummary ImproveSummary(this TypeDefinition typeDefinition, ElementSummary elementsummary)
        {
            // Methods are scanned in declaration order, and the first body instruction that
            // carries a sequence point wins. Sequence points come from debug symbols loaded with
            // the module, so without symbols the summary is returned unchanged.
            var instruction = typeDefinition.Methods
                .Where(method => method.HasBody)
                .SelectMany(method => method.Body.Instructions)
                .Where(i => i.SequencePoint != null)
                .FirstOrDefault();

            if (instruction != null)
            {
                // Document.Url is the source path recorded in the symbols, and it replaces the
                // package-relative name. Line and position are set to 0 rather than taken from the
                // sequence point, so only the file is reported.
                elementsummary.WspRelativeFilename = instruction.SequencePoint.Document.Url;
                elementsummary.LineNumber = 0;
                elementsummary.LinePosition = 0;
            }

            return elementsummary;
        }

        /// <summary>
        /// Improves the <see cref="ElementSummary"/> with defaults and uses ILSpy perhaps to figure out the line numbers and filenames.
        /// </summary>
        /// <param name="methodDefinition">The method definition.</param>
        /// <param name="summary">The summary.</param>
        /// <returns>The improved summary.</returns>
        public static ElementSummary ImproveSummary(this MethodDefinition methodDefinition, ElementSummary summary, string sourceCode = "")
        {
            // Methods without a body, such as abstract or extern ones, leave the summary untouched
            // and get no source file.
            if (methodDefinition.HasBody)
            {
                // ToLower makes the extension check case-insensitive. Example: a.DLL with method
                // Run in N.C becomes a.DLL, type 'N.C', method 'Run'. This text survives only if
                // no sequence point is found just below, because that branch overwrites the name.
                if (summary.WspRelativeFilename.ToLower().EndsWith(".dll") || summary.WspRelativeFilename.ToLower().EndsWith(".exe"))
                {
                    summary.WspRelativeFilename = summary.WspRelativeFilename + ", type '" + methodDefinition.DeclaringType.FullName + "', method '" + methodDefinition.Name + "'";
                }

                // Unlike the type overload, only this method's own instructions are searched, so
                // the reported file is the one holding the method's first sequence point.
                var instruction = methodDefinition.Body.Instructions
                    .FirstOrDefault(i => i.SequencePoint != null);

                if (instruction != null)
                {
                    summary.WspRelativeFilename = instruction.SequencePoint.Document.Url;
                    summary.LineNumber = 0;
                    summary.LinePosition = 0;
                }

                // Both directories derive from TempFileName, so it has to hold a path here.
                // sourceParentDirectory is where the source file is created, and tempDirectory,
                // one level higher, is the base the relative name is measured from.
                string sourceParentDirectory = LongFilenameHelper.GetParentDirectory(summary.TempFileName);
                string tempDirectory = LongFilenameHelper.GetParentDirectory(sourceParentDirectory);

                // The target path is built from sourceParentDirectory and the method's full
                // signature, so overloads with different parameters get different names.
                string fileNameForSourceCode = AssemblyMethodReference.CreateFilenameForSourceCode(sourceParentDirectory, methodDefinition.FullName);

                // summary.WspRelativeFilename will be relative to Source dir
                summary.WspRelativeSourceCodeFilename = fileNameForSourceCode.Substring(tempDirectory.Length + 1);

                // Any failure in reading, producing or writing the source is swallowed. The
                // summary then keeps the relative source name set above, but its line fields and
                // SourceCodeLocation stay as they were.
                try
                {
                    string sourceCodeFileNameWithExt = "";

                    // An existing file is left as it is only when the caller passed source code,
                    // and then the passed code is not written. With the default empty sourceCode,
                    // the method's source is always produced again and the file is overwritten.
                    if (LongFilenameHelper.FileExists(fileNameForSourceCode) && sourceCode != string.Empty)
                    {
                        sourceCodeFileNameWithExt = LongFilenameHelper.ReadAllText(fileNameForSourceCode);
                    }
                    else
                    {
                        sourceCode = sourceCode == "" ? Decompiler.DecompileMethod(methodDefinition, false) : sourceCode;

                        LongFilenameHelper.WriteAllText(fileNameForSourceCode, sourceCode);
                    }

                    summary.LineNumber = 1;
                    summary.LinePosition = 0;

                    summary.SourceCodeLineNumber = 1;

                    summary.SourceCodeLocation = fileNameForSourceCode;
                }
                catch
                {
                }
            }

            return summary;
        }

        /// <summary>
        /// Builds the path of a type's source file in a _Source directory beside TempFileName and
        /// creates that directory if it is missing, so even a path query has a file-system side
        /// effect. Characters that are awkward in file names become underscores. Example:
        /// N.Outer/Inner becomes _Source\N.Outer_Inner.cs, while a generic name such as N.List`1
        /// keeps its backtick.
        /// </summary>
        public static string FullNameForSourceCode(TypeDefinition typeDefinition, ElementSummary summary)
        {
            string tempPath = Path.Combine(LongFilenameHelper.GetDirectoryName(summary.TempFileName), "_Source");

            if (!LongFilenameHelper.DirectoryExists(tempPath)) LongFilenameHelper.CreateDirectoryRecursively(tempPath);

            // Dots are kept, so namespace segments stay inside one flat file name rather than
            // becoming subdirectories.
            string fileNameForSourceCode = typeDefinition.FullName;

            fileNameForSourceCode = fileNameForSourceCode.Replace(" ", "_");
            fileNameForSourceCode = fileNameForSourceCode.Replace("(", "_");
            fileNameForSourceCode = fileNameForSourceCode.Replace(")", "_");
            fileNameForSourceCode = fileNameForSourceCode.Replace("\\", "_");
            fileNameForSourceCode = fileNameForSourceCode.Replace("/", "_");
            fileNameForSourceCode = fileNameForSourceCode.Replace("<", "_");
            fileNameForSourceCode = fileNameForSourceCode.Replace(">", "_");
            fileNameForSourceCode = fileNameForSourceCode.Replace(":", "_");

            // The extension is appended after sanitising, so a dot inside the type name never gets
            // confused with it.
            string fileForSourceCode = System.IO.Path.Combine(tempPath, fileNameForSourceCode);

            fileForSourceCode = fileForSourceCode + ".cs";

            return fileForSourceCode;
        }

        /// <summary>
        /// Improves the <see cref="ElementSummary"/> with defaults and uses ILSpy perhaps to figure out the line numbers and filenames.
        /// </summary>
        /// <param name="fieldDefinition">The field definition.</param>
        /// <param name="summary">The summary.</param>
        /// <returns>The improved summary.</returns>
        public static ElementSummary ImproveSummary(this FieldDefinition fieldDefinition, ElementSummary summary)
        {
            // Stays null until the try block ends; both the normal path and the catch assign it
            // before it is stored in WspRelativeSourceCodeFilename.
            string fileNameForSourceCode = null;

            string originalRelativeFilename = summary.WspRelativeFilename;

            // A field has no IL of its own, so its file is taken from the first sequence point
            // found in any method of the declaring type.
            var instruction = fieldDefinition.DeclaringType.Methods
                .Where(method => method.HasBody)
                .SelectMany(method => method.Body.Instructions)
                .Where(i => i.SequencePoint != null)
                .FirstOrDefault();

            if (instruction != null)
            {
                summary.WspRelativeFilename = instruction.SequencePoint.Document.Url;
                summary.LineNumber = 0;
                summary.LinePosition = 0;
            }

            try
            {
                const string SOURCE = "_Source";
                // This is the same _Source directory beside TempFileName that
                // FullNameForSourceCode uses, created on first need.
                var tempPath = Path.Combine(LongFilenameHelper.GetDirectoryName(summary.TempFileName), SOURCE);
                if (!LongFilenameHelper.DirectoryExists(tempPath)) LongFilenameHelper.CreateDirectoryRecursively(tempPath);

                // A field's FullName includes its type and declaring type. Example: System.String
                // N.C::name becomes System.String_N.C__name, and System.String_N.C__name.cs once
                // the extension is added.
                string fileNameForDecompile = fieldDefinition.FullName;
                fileNameForDecompile = fileNameForDecompile.Replace(" ", "_");
                fileNameForDecompile = fileNameForDecompile.Replace("(", "_");
                fileNameForDecompile = fileNameForDecompile.Replace(")", "_");
                fileNameForDecompile = fileNameForDecompile.Replace("\\", "_");
                fileNameForDecompile = fileNameForDecompile.Replace("/", "_");
                fileNameForDecompile = fileNameForDecompile.Replace("<", "_");
                fileNameForDecompile = fileNameForDecompile.Replace(">", "_");
                fileNameForDecompile = fileNameForDecompile.Replace(":", "_");
                string fileForSourceCode = System.IO.Path.Combine(tempPath, fileNameForDecompile);

                fileForSourceCode = fileForSourceCode + ".cs";

                string fileContent = "";

                // An existing file is reused without being rewritten, so a field handled once
                // keeps its earlier output until the file is removed.
                if (LongFilenameHelper.FileExists(fileForSourceCode))
                {
                    fileContent = LongFilenameHelper.ReadAllText(fileForSourceCode);
                }
                else
                {
                    fileContent = Decompiler.DecompileField(fieldDefinition);
                    LongFilenameHelper.WriteAllText(fileForSourceCode, fileContent);
                }
                // summary.WspRelativeFilename will be relative to Source dir
                string tempPathDir = summary.TempFileName.Replace(originalRelativeFilename, "");
                fileNameForSourceCode = fileForSourceCode.Replace(tempPathDir, "");

                // Only the source-code line is set to 1; unlike the method overload, LineNumber
                // and LinePosition keep whatever value they had.
                summary.SourceCodeLineNumber = 1;
                summary.SourceCodeLocation = fileForSourceCode;

            }
            catch
            {
                // On any exception, the relative source name falls back to WspRelativeFilename,
                // which may already be the symbol document path set above.
                fileNameForSourceCode = summary.WspRelativeFilename;
            }

            // summary.WspRelativeFilename will be relative to Source dir
            summary.WspRelativeSourceCodeFilename = fileNameForSourceCode;

            return summary;
        }

        /// <summary>
        /// Improves the <see cref="ElementSummary"/> with defaults and uses ILSpy perhaps to figure out the line numbers and filenames.
        /// </summary>
        /// <param name="propertyDefinition">The property definition.</param>
        /// <param name="summary">The summary.</param>
        /// <returns>The improved summary.</returns>
        public static ElementSummary ImproveSummary(this PropertyDefinition propertyDefinition, ElementSummary summary)
        {
            string fileNameForSourceCode = null;

            string originalRelativeFilename = summary.WspRelativeFilename;

            // Like a field, a property is located through the first sequence point among its
            // declaring type's methods, not through its own accessors.
            var instruction = propertyDefinition.DeclaringType.Methods
                .Where(method => method.HasBody)
                .SelectMany(method => method.Body.Instructions)
                .Where(i => i.SequencePoint != null)
                .FirstOrDefault();

            if (instruction != null)
            {
                summary.WspRelativeFilename = instruction.SequencePoint.Document.Url;
                summary.LineNumber = 0;
                summary.LinePosition = 0;
            }

            try
            {
                const string SOURCE = "_Source";
                var tempPath = Path.Combine(LongFilenameHelper.GetDirectoryName(summary.TempFileName), SOURCE);
                if (!LongFilenameHelper.DirectoryExists(tempPath)) LongFilenameHelper.CreateDirectoryRecursively(tempPath);

                // A property's FullName carries its type, declaring type and a parameter list.
                // Example: System.String N.C::Item(System.Int32) becomes
                // System.String_N.C__Item_System.Int32_.cs, and a plain property N.C::Title() ends
                // in Title__.cs.
                string fileNameForDecompile = propertyDefinition.FullName;
                fileNameForDecompile = fileNameForDecompile.Replace(" ", "_");
                fileNameForDecompile = fileNameForDecompile.Replace("(", "_");
                fileNameForDecompile = fileNameForDecompile.Replace(")", "_");
                fileNameForDecompile = fileNameForDecompile.Replace("\\", "_");
                fileNameForDecompile = fileNameForDecompile.Replace("/", "_");
                fileNameForDecompile = fileNameForDecompile.Replace("<", "_");
                fileNameForDecompile = fileNameForDecompile.Replace(">", "_");
                fileNameForDecompile = fileNameForDecompile.Replace(":", "_");
                string fileForSourceCode = System.IO.Path.Combine(tempPath, fileNameForDecompile);

                fileForSourceCode = fileForSourceCode + ".cs";

                string fileContent = "";

                if (LongFilenameHelper.FileExists(fileForSourceCode))
                {
                    fileContent = LongFilenameHelper.ReadAllText(fileForSourceCode);
                }
                else
                {
                    fileContent = Decompiler.DecompileProperty(propertyDefinition);
                    LongFilenameHelper.WriteAllText(fileForSourceCode, fileContent);
                }
                // summary.WspRelativeFilename will be relative to Source dir
                string tempPathDir = summary.TempFileName.Replace(originalRelativeFilename, "");
                // The same root-stripping as in the field overload turns the absolute source path
                // into a path relative to the folder above the package file.
                fileNameForSourceCode = fileForSourceCode.Replace(tempPathDir, "");
                summary.SourceCodeLineNumber = 1;
                summary.SourceCodeLocation = fileForSourceCode;

            }
            catch
            {
                // Any failure leaves the relative source name equal to WspRelativeFilename, and
                // SourceCodeLocation is not set.
                fileNameForSourceCode = summary.WspRelativeFilename;
            }

            // summary.WspRelativeFilename will be relative to Source dir
            summary.WspRelativeSourceCodeFilename = fileNameForSourceCode;

            return summary;
        }

        /// <summary>
        /// Formats the method definition to a string usable in an adapter message.
        /// </summary>
        /// <param name="methodDefinition">The method definition.</param>
        /// <returns>A formatted string used within error messages generated by the adapter.</returns>
        public static string FormattedForMessage(this MethodDefinition methodDefinition)
        {
            // Example: method Run of nested type N.Outer/Inner gives method 'Run', class
            // 'N.Outer/Inner'; Cecil's '/' separator is kept in messages.
            return string.Format("method '{0}', class '{1}'", methodDefinition.Name, methodDefinition.DeclaringType.FullName);
        }

        /// <summary>
        /// Returns the first free path: name plus extension, else name1, name2 and so on. Example:
        /// with Foo.pdb and Foo1.pdb present, Foo2.pdb is returned. The counter is appended before
        /// the extension, so the extension stays last.
        /// </summary>
        private static string CreateUniqueFileName(string directoryForSourceCode, string fileNameForSourceCode, string extension)
        {
            string fileNameForPdb = Path.Combine(directoryForSourceCode, fileNameForSourceCode + extension);

            if (LongFilenameHelper.FileExists(fileNameForPdb))
            {
                int index = 1;

                while (true)
                {
                    fileNameForPdb = Path.Combine(directoryForSourceCode, fileNameForSourceCode + index.ToString() + extension);

                    if (!LongFilenameHelper.FileExists(fileNameForPdb))
                    {
                        return fileNameForPdb;
                    }

                    index++;
                }
            }
            else
            {
                return fileNameForPdb;
            }
        }

        /// <summary>
        /// Checks if the full namespace and name of the types of the parameter definition match against a given type name.
        /// </summary>
        /// <param name="parameterDefinition">The parameter definition to check.</param>
        /// <param name="fullTypeName">The full name of the type to match it against.</param>
        /// <returns>True if the type matches, false if not.</returns>
        public static bool FullNameMatches(this ParameterDefinition parameterDefinition, string fullTypeName)
        {
            Contract.RequiresArgumentNonNull(() => parameterDefinition, parameterDefinition);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullTypeName, fullTypeName);

            // The parameter's declared type is compared, so a ref parameter's type carries Cecil's
            // & suffix, for example System.Int32&, and does not match System.Int32.
            return FullNameMatches(parameterDefinition.ParameterType, fullTypeName);
        }

        /// <summary>
        /// Converts a full name as in Cecil to a full name as in the .NET BCL.
        /// </summary>
        /// <param name="cecilName">The full name as it appears in Cecil.</param>
        /// <returns>The BCL full name.</returns>
        /// <remarks>
        /// Since this is a naive replace it must not be used for patched type names. The replace is naive because it only replaces the occurrence of '/' with '+' (and not vice versa).
        /// </remarks>
        static string FixUpNestedTypeName(string cecilName)
        {
            // Example: N.Outer/Inner becomes N.Outer+Inner, the form Type.FullName uses. Only '/'
            // is touched, so generic argument lists and array brackets stay in Cecil's form.
            return cecilName.Replace("/", "+");
        }

        /// <summary>
        /// Checks if the full namespace and name of the types of the type reference match against a given type name.
        /// </summary>
        /// <param name="typeReference">The type reference to check.</param>
        /// <param name="fullTypeName">The full name of the type to match it against.</param>
        /// <returns>True if the type matches, false if not.</returns>
        public static bool FullNameMatches(this TypeReference typeReference, string fullTypeName)
        {
            Contract.RequiresArgumentNonNull(() => typeReference, typeReference);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullTypeName, fullTypeName);

            // Cecil puts generic arguments into the full name of a generic instance, for example
            // System.Collections.Generic.List`1<System.String>. Such a reference matches only a
            // name written the same way, not List`1 alone.
            return CecilTypeNameIsEqualToBclTypeName(typeReference.FullName, fullTypeName);
        }

        /// <summary>
        /// Checks if the full namespace and name of the types of the type definition match against a given type name.
        /// </summary>
        /// <param name="typeDefinition">The type definition to check.</param>
        /// <param name="fullTypeName">The full name of the type to match it against.</param>
        /// <returns>True if the type matches, false if not.</returns>
        public static bool FullNameMatches(this TypeDefinition typeDefinition, string fullTypeName)
        {
            Contract.RequiresArgumentNonNull(() => typeDefinition, typeDefinition);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullTypeName, fullTypeName);

            return CecilTypeNameIsEqualToBclTypeName(typeDefinition.FullName, fullTypeName);
        }

        /// <summary>
        /// Returns if the method calls a method with a specific name on a type.
        /// </summary>
        /// <param name="mtd">The method definition to check.</param>
        /// <param name="fullTypeName">The full name of the type on which the method resides to check for.</param>
        /// <param name="methodName">The method name to check for.</param>
        /// <returns>True if the method calls the method, false if not.</returns>
        public static bool InvokesMethodOnType(this MethodDefinition mtd, string fullTypeName, string methodName)
        {
            Contract.RequiresArgumentNonNull(() => mtd, mtd);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullTypeName, fullTypeName);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => methodName, fullTypeName);

            // Works on the cached call operands. Method names compare ordinally and exactly, so a
            // property getter must be asked for as get_Name and a constructor as .ctor.
            return AllMethodInvokationsIn(mtd).Any(methodReference => FullNameMatches(methodReference.DeclaringType, fullTypeName) && string.Equals(methodReference.Name, methodName, StringComparison.Ordinal));
        }

        /// <summary>
        /// Retrieves an enumerable of <see cref="CodeInstruction"/> that invoke a specific method on a specific type.
        /// </summary>
        /// <param name="mtd">The method definition to check.</param>
        /// <param name="fullTypeName">The full name of the type on which the method resides to check for.</param>
        /// <param name="methodName">The method name to check for.</param>
        /// <returns>An enumerable of <see cref="CodeInstruction"/> that fullfill the filter.</returns>
        public static IEnumerable<CodeInstruction> InstructionsThatInvokeMethodOnType(this MethodDefinition mtd, string fullTypeName, string methodName)
        {
            Contract.RequiresArgumentNonNull(() => mtd, mtd);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullTypeName, fullTypeName);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => methodName, fullTypeName);

            // Returns a materialised list of CodeInstruction entries. Each entry pairs the call
            // instruction with mtd, so a caller can report where the call happens, not only that
            // it exists.
            return AllMethodReferencesTo(mtd, fullTypeName, methodName);
        }

        /// <summary>
        /// Retrieves an enumerable of <see cref="CodeInstruction"/> that invoke a specific method.
        /// </summary>
        /// <param name="mtd">The method definition to check.</param>
        /// <param name="fullMethodName">The full name of the method to check for.</param>
        /// <returns>An enumerable of <see cref="CodeInstruction"/> that fullfill the filter.</returns>
        public static IEnumerable<CodeInstruction> InstructionsThatInvokeMethodOnType(this MethodDefinition mtd, string fullMethodName)
        {
            Contract.RequiresArgumentNonNull(() => mtd, mtd);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullMethodName, fullMethodName);

            // fullMethodName must be Cecil's full signature, for example System.Void
            // System.Console::WriteLine(System.String); a bare method name never matches.
            return AllMethodReferencesTo(mtd, fullMethodName);
        }

        /// <summary>
        /// Retrieves an enumerable of <see cref="MethodReference"/> that invoke a specific method on a specific type.
        /// </summary>
        /// <param name="mtd">The method definition to check.</param>
        /// <param name="fullTypeName">The full name of the type on which the method resides to check for.</param>
        /// <param name="methodName">The method name to check for.</param>
        /// <returns>An enumerable of <see cref="MethodReference"/> that fullfill the filter.</returns>
        public static IEnumerable<MethodReference> InvokedMethodReferencesOnType(this MethodDefinition mtd, string fullTypeName, string methodName)
        {
            Contract.RequiresArgumentNonNull(() => mtd, mtd);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullTypeName, fullTypeName);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => methodName, fullTypeName);

            // Unlike the boolean InvokesMethodOnType, this returns every matching reference, one
            // per call site, repeats included, evaluated lazily over the cached list.
            return AllMethodInvokationsIn(mtd).Where(methodReference => FullNameMatches(methodReference.DeclaringType, fullTypeName) && string.Equals(methodReference.Name, methodName, StringComparison.Ordinal));
        }

        /// <summary>
        /// Returns if the method calls a constructor of a specific type.
        /// </summary>
        /// <param name="mtd">The method definition to check.</param>
        /// <param name="fullTypeName">The full name of the type on which constructor should be called.</param>
        /// <returns>True if the method invokes a constructor of the specified type, false if not.</returns>
        public static bool InvokesConstructorOnType(this MethodDefinition mtd, string fullTypeName)
        {
            Contract.RequiresArgumentNonNull(() => mtd, mtd);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullTypeName, fullTypeName);

            // Any call whose target is a .ctor of the type matches. A base or chained constructor
            // call made with call counts as well as a newobj.
            return InvokesMethodOnType(mtd, fullTypeName, ".ctor");
        }

        /// <summary>
        /// Check whether the method uses the full namespace and name of the type name.
        /// </summary>
        /// <param name="mtd">The method definition to check.</param>
        /// <param name="fullTypeName">The full name of the type to match it against.</param>
        /// <returns>True if the method uses the specified type, false if not.</returns>
        public static bool MethodUsesType(this MethodDefinition mtd, string fullTypeName)
        {
            Contract.RequiresArgumentNonNull(() => mtd, mtd);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullTypeName, fullTypeName);

            // Only the signature and the call targets are checked, so a type used only as a local,
            // a field, a cast or a typeof operand is not found.
            return AnyParameterIsOfType(mtd, fullTypeName) || ReturnTypeIs(mtd, fullTypeName) || InvokesMethodOnType(mtd, fullTypeName);
        }

        /// <summary>
        /// Retrieves an enumerable of all type references used in the method definition signature or body.
        /// </summary>
        /// <param name="mtd">The method definition to check.</param>
        /// <returns>An enumerable of <see cref="TypeReference"/> that were found within the method definition.</returns>
        public static IEnumerable<TypeReference> AllUsedTypes(this MethodDefinition mtd)
        {
            // Union drops repeats by TypeReference's default equality. A void method still
            // contributes System.Void through AllReturnValues.
            return mtd.AllTypesOfInvokedMethods().Union(mtd.AllParameters()).Union(mtd.AllReturnValues());
        }

        /// <summary>
        /// Retrieves an enumerable of all type references used in the type definition.
        /// </summary>
        /// <param name="type">The type definition to check.</param>
        /// <returns>An enumerable of <see cref="TypeReference"/> that were found within the type definition.</returns>
        public static IEnumerable<TypeReference> AllUsedTypes(this TypeDefinition type)
        {
            // Union is applied per method only, so a type used by several methods appears once for
            // each of them.
            return type.Methods.SelectMany(mtd => mtd.AllTypesOfInvokedMethods().Union(mtd.AllParameters()).Union(mtd.AllReturnValues()));
        }

        /// <summary>
        /// Returns a list of namespaces the type uses.
        /// </summary>
        /// <param name="type">The type definition to check.</param>
        /// <returns>The distinct namespaces of the used types.</returns>
        public static IEnumerable<string> AllUsedNamespaces(this TypeDefinition type)
        {
            // GroupBy on Namespace yields each namespace once, in first-seen order. Because every
            // method contributes its return type, System.Void brings in System for any type that
            // has a method.
            return type.Methods.SelectMany(mtd => mtd.AllTypesOfInvokedMethods().Union(mtd.AllParameters()).Union(mtd.AllReturnValues())).GroupBy(t => t.Namespace).Select(t => t.Key);
        }

        /// <summary>
        /// Returns enumberable of all referenced assemblies
        /// </summary>
        /// <param name="type">The type definition to check.</param>
        /// <returns>The distinct assembly names of the used types, without the ".dll" extension.</returns>
        public static IEnumerable<string> AllUsedAssemblies(this TypeDefinition type)
        {
            // Scope.Name is a module file name such as Foo.dll for a type defined in the analysed
            // module and an assembly name for a referenced one. Replace strips .dll so both forms
            // line up, and it removes that text wherever it occurs in the name.
            return type.Methods.SelectMany(mtd => mtd.AllTypesOfInvokedMethods().Union(mtd.AllParameters()).Union(mtd.AllReturnValues())).GroupBy(t => t.Scope.Name).Select(t => t.Key.Replace(".dll", ""));
        }

        /// <summary>
        /// Retrieves all invoked method's declaring types reference in the method.
        /// </summary>
        /// <param name="mtd">The method definition to check.</param>
        /// <returns>An enumerable of <see cref="TypeReference"/> that were found within the method definition.</returns>
        public static IEnumerable<TypeReference> AllTypesOfInvokedMethods(this MethodDefinition mtd)
        {
            // Null operands are filtered out before DeclaringType is read, and Distinct then keeps
            // one entry per TypeReference by default equality.
            var methodReferences = AllMethodInvokationsIn(mtd).Where(methodReference => methodReference != null);
            IEnumerable<TypeReference> declaringTypes = methodReferences.Select(methodReference => methodReference.DeclaringType);
            return declaringTypes.Distinct();
        }

        private static IEnumerable<TypeReference> AllParameters(this MethodDefinition mtd)
        {
            // Parameter types are returned as declared, including ref and generic forms, in
            // signature order.
            return mtd.Parameters.Cast<ParameterDefinition>().Select(parameterDefinition => parameterDefinition.ParameterType);
        }

        private static IEnumerable<TypeReference> AllReturnValues(this MethodDefinition mtd)
        {
            // Always a single element, even for a void method.
            return new[] { mtd.ReturnType };
        }

        /// <summary>
        /// Retrieves all method references to a method of a specific type in the method body.
        /// </summary>
        /// <param name="mtd">The method definition to check.</param>
        /// <param name="fullTypeName">The full name of the type to match it against.</param>
        /// <param name="methodName">The method name to match it against.</param>
        /// <returns>An enumerable of <see cref="CodeInstruction"/> that was found within the method definition.</returns>
        public static IEnumerable<CodeInstruction> AllMethodReferencesTo(this MethodDefinition mtd, string fullTypeName, string methodName)
        {
            // The as-casts cannot yield null here because AllMethodReferences keeps only
            // instructions whose operand is a MethodReference. ToList fixes the result at call
            // time.
            if (!mtd.HasBody) return Enumerable.Empty<CodeInstruction>();

            return AllMethodReferences(mtd).Where(instruction => FullNameMatches((instruction.Instruction.Operand as MethodReference).DeclaringType, fullTypeName)
                && string.Equals((instruction.Instruction.Operand as MethodReference).Name, methodName, StringComparison.Ordinal)).ToList();
        }

        /// <summary>
        /// Retrieves all method references to a method in the method body.
        /// </summary>
        /// <param name="mtd">The method definition to check.</param>
        /// <param name="typeName">The name of the type to match it against.</param>
        /// <returns>An enumerable of <see cref="CodeInstruction"/> that was found within the method definition.</returns>
        public static IEnumerable<CodeInstruction> AllMethodReferencesToType(this MethodDefinition mtd, string typeName)
        {
            if (!mtd.HasBody) return Enumerable.Empty<CodeInstruction>();

            // DeclaringType.FullName is compared as Cecil writes it, without the '/' to '+' step,
            // so nested types must be given as Outer/Inner here.
            return AllMethodReferences(mtd).Where(instruction => string.Equals((instruction.Instruction.Operand as MethodReference).DeclaringType.FullName, typeName, StringComparison.Ordinal)).ToList();
        }

        /// <summary>
        /// Retrieves all method references to a method in the method body.
        /// </summary>
        /// <param name="mtd">The method definition to check.</param>
        /// <param name="fullMethodName">The name of the method to match it against.</param>
        /// <returns>An enumerable of <see cref="CodeInstruction"/> that was found within the method definition.</returns>
        public static IEnumerable<CodeInstruction> AllMethodReferencesTo(this MethodDefinition mtd, string fullMethodName)
        {
            if (!mtd.HasBody) return Enumerable.Empty<CodeInstruction>();

            // A direct cast is enough for the same reason; the match is on the full Cecil
            // signature string.
            return AllMethodReferences(mtd).Where(instruction => string.Equals(((MethodReference)instruction.Instruction.Operand).FullName, fullMethodName, StringComparison.Ordinal)).ToList();
        }

        /// <summary>
        /// Retrieves all method references in a method's body where the operand is actually a method reference.
        /// </summary>
        /// <param name="mtd">The method definition to check.</param>
        /// <returns>An enumerable of <see cref="CodeInstruction"/> for each call or constructor invocation.</returns>
        public static IEnumerable<CodeInstruction> AllMethodReferences(this MethodDefinition mtd)
        {
            // The first call builds the list and stores it under mtd in AssemblyCache, and later
            // calls return that stored list. Changes made to the body after the first call are
            // therefore not seen by any query built on this method.
            if (!mtd.HasBody) return Enumerable.Empty<CodeInstruction>();

            if (!OBNOZO.Sdk.Assembly.AssemblyCache.AllMethodReferencesCache.ContainsKey(mtd))
            {
                // The opcode filter and the operand check together keep only calls whose operand
                // is a MethodReference. Each one is wrapped with mtd as its owning method.
                var result = mtd.Body.Instructions
                    .Where(IsMethodCallOrConstructor)
                    .Where(instruction => instruction.Operand is MethodReference)
                    .Select(instruction => new CodeInstruction(mtd, instruction))
                    .ToList();

                OBNOZO.Sdk.Assembly.AssemblyCache.AllMethodReferencesCache.TryAdd(mtd, result);

                return result;
            }

            return OBNOZO.Sdk.Assembly.AssemblyCache.AllMethodReferencesCache[mtd];
        }

        /// <summary>
        /// Check whether the method calls a method on a type, directly or indirectly.
        /// </summary>
        /// <param name="instruction">The <see cref="CodeInstruction"/> to check.</param>
        /// <param name="fullTypeName">The full name of the type to match it against.</param>
        /// <returns>True if the method calls the type, false if not.</returns>
        public static bool MethodCallsType(this CodeInstruction instruction, string fullTypeName)
        {
            // Returns false for an instruction whose operand is not a method reference rather than
            // throwing, so any instruction may be passed.
            return (instruction.Instruction.Operand is MethodReference) && FullNameMatches(((MethodReference)instruction.Instruction.Operand).DeclaringType, fullTypeName);
        }

        /// <summary>
        /// Returns the name of the method a method call instruction invokes, or null if the operand is no method reference.
        /// </summary>
        public static string MethodCallFullName(this CodeInstruction instruction)
        {
            // Only the short name is returned, for example WriteLine or .ctor, not the full
            // signature.
            if (instruction.Instruction.Operand is MethodReference)
            {
                return ((MethodReference)instruction.Instruction.Operand).Name;
            }
            return null;
        }

        /// <summary>
        /// Does the same scan as AllMethodReferences but keeps bare MethodReference operands, one
        /// per call site in body order, in a separate cache with the same first-call-wins
        /// behaviour.
        /// </summary>
        public static IEnumerable<MethodReference> AllMethodInvokationsIn(this MethodDefinition mtd)
        {
            if (!mtd.HasBody) return Enumerable.Empty<MethodReference>();

            if (!OBNOZO.Sdk.Assembly.AssemblyCache.AllMethodInvokationsInCache.ContainsKey(mtd))
            {
                var result = mtd
                    .Body
                    .Instructions
                    .Cast<Instruction>()
                    .Where(IsMethodCallOrConstructor)
                    .Where(i => i.Operand is MethodReference)
                    .Select(i => i.Operand as MethodReference).ToList();

                OBNOZO.Sdk.Assembly.AssemblyCache.AllMethodInvokationsInCache.TryAdd(mtd, result);
                return result;
            }

            return OBNOZO.Sdk.Assembly.AssemblyCache.AllMethodInvokationsInCache[mtd];
        }

        /// <summary>
        /// Returns all string literals loaded in the body of the method.
        /// </summary>
        /// <param name="methodDefinition">The method definition to check.</param>
        /// <returns>The string literals of the method body.</returns>
        public static IEnumerable<string> FixedStrings(this MethodDefinition methodDefinition)
        {
            // A method without a body gives an empty list. Otherwise every ldstr operand is
            // returned in IL order, with duplicates kept.
            if (!methodDefinition.HasBody) return new List<string>();

            return methodDefinition.Body
                .Instructions.Enum()
                .Where(instruct => instruct.OpCode == OpCodes.Ldstr && instruct.Operand != null)
                .Select(instruct => instruct.Operand.ToString()).ToList();
        }

        /// <summary>
        /// Returns an enumerable of <see cref="MethodReference"/> to methods that reside on a specified type.
        /// </summary>
        /// <param name="mtd">The <see cref="MethodDefinition"/> to get the references from.</param>
        /// <param name="fullTypeName">The full name of the type to match it against.</param>
        /// <param name="methodName">The method name to match it against.</param>
        /// <returns>An enumerable of method references.</returns>
        static IEnumerable<MethodReference> AllMethodsInvokingMethodOfType(this MethodDefinition mtd, string fullTypeName, string methodName)
        {
            Contract.RequiresArgumentNonNull(() => mtd, mtd);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullTypeName, fullTypeName);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => methodName, methodName);

            if (!mtd.HasBody)
                return Enumerable.Empty<MethodReference>();

            // mr.FullName is compared with methodName, so methodName here has to be a full Cecil
            // signature rather than a bare name as in the public InvokesMethodOnType.
            return AllMethodInvokationsIn(mtd).Cast<MethodReference>().Where(mr => FullNameMatches(mr.DeclaringType, fullTypeName)).Where(mr => mr.FullName == methodName);
        }

        /// <summary>
        /// Returns an enumerable of <see cref="MethodReference"/> to constructors that reside on a specified type.
        /// </summary>
        /// <param name="mtd">The <see cref="MethodDefinition"/> to get the references from.</param>
        /// <param name="fullTypeName">The full name of the type to match it against.</param>
        /// <returns>An enumerable of method references.</returns>
        static IEnumerable<MethodReference> AllMethodsInvokingConstructorOfType(this MethodDefinition mtd, string fullTypeName)
        {
            Contract.RequiresArgumentNonNull(() => mtd, mtd);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => fullTypeName, fullTypeName);

            if (!mtd.HasBody)
                return Enumerable.Empty<MethodReference>();

            return AllMethodsInvokingMethodOfType(mtd, fullTypeName, ".ctor");
        }

        /// <summary>
        /// Each parameter goes through the ParameterDefinition overload of FullNameMatches, so its
        /// Contract checks run once per parameter.
        /// </summary>
        static bool AnyParameterIsOfType(IMethodSignature mtd, string fullTypeName)
        {
            return mtd.Parameters.Cast<ParameterDefinition>().Any(parameter => FullNameMatches(parameter, fullTypeName));
        }

        /// <summary>
        /// Performs an equals on strings, uses an ordinal case-sensitive comparison
        /// </summary>
        /// <param name="cecilName">The full name as it appears in Cecil.</param>
        /// <param name="bclName">The full name as in the .NET BCL.</param>
        /// <returns>True if the names are equal, false if not.</returns>
        static bool CecilTypeNameIsEqualToBclTypeName(string cecilName, string bclName)
        {
            // The comparison is ordinal and case-sensitive, so n.c does not match N.C. Only the
            // Cecil side is rewritten, which means a bclName written with '/' never matches a
            // nested type.
            return string.Equals(FixUpNestedTypeName(cecilName), bclName, StringComparison.Ordinal);
        }

        static bool InvokesMethodOnType(MethodDefinition mtd, string fullTypeName)
        {
            // True for any call whose target's declaring type matches, whatever the method name.
            return AllMethodInvokationsIn(mtd).Any(methodReference => FullNameMatches(methodReference.DeclaringType, fullTypeName));
        }

        static bool IsMethodCallOrConstructor(Instruction instruction)
        {
            // newobj is counted as a call, so constructor invocations appear in every call query.
            return instruction.OpCode == OpCodes.Call || instruction.OpCode == OpCodes.Calli ||
                   instruction.OpCode == OpCodes.Callvirt || instruction.OpCode == OpCodes.Newobj;
        }

        static bool IsConstructor(Instruction instruction)
        {
            return instruction.OpCode == OpCodes.Newobj;
        }

        /// <summary>
        /// Provides a helper method to determine whether one type is derived from another type (or interface it must implement).
        /// </summary>
        /// <param name="type">The type to check.</param>
        /// <param name="fullTypeName">The full name of the type looing for matching it against.</param>
        /// <returns>True, if the type was derived from the other. Otherwise, False.</returns>
        public static bool IsDerivedFromType(this TypeDefinition type, string fullTypeName)
        {
            // Null yields false, which also ends the recursion if Resolve gives back null.
            if (type == null) return false;

            // Only the BaseType chain is walked; implemented interfaces are not examined.
            if (type.BaseType != null && FullNameMatches(type.BaseType, fullTypeName))
            {
                return true;
            }
            try
            {
                if (type.BaseType != null)
                {
                    // The walk stops at any base whose name starts with System. or Microsoft.;
                    // such a base is compared but never resolved. Example: C : B :
                    // System.Web.UI.Page asked about System.Web.UI.Control: C's base B differs, B
                    // resolves, B's base Page differs and starts with System., so the result is
                    // false.
                    if (type.BaseType.FullName.StartsWith("System.") || type.BaseType.FullName.StartsWith("Microsoft.")) return false;
                }
                // Resolve needs the base type's assembly to be found by the module's resolver. Any
                // exception there is swallowed and the answer becomes false.
                if (type.BaseType != null && IsDerivedFromType(type.BaseType.Resolve(), fullTypeName)) return true;

            }
            catch
            {
                // ignored
            }

            return false;
        }

        static bool ReturnTypeIs(IMethodSignature mtd, string fullTypeName)
        {
            return FullNameMatches(mtd.ReturnType, fullTypeName);
        }

        /// <summary>
        /// Copies sourceMethod into targetClass under a new name. Flags, implementation attributes
        /// and return type are copied, overrides and custom attributes are shared with the source,
        /// and variables and parameters are new objects of the same types. The copy's DeclaringType
        /// is set, but it is not added to targetClass.Methods, so adding it is left to the caller,
        /// as HandleMethodReferenceAsOperand does.
        /// </summary>
        public static MethodDefinition CloneMethod(this MethodDefinition sourceMethod, string name, TypeDefinition targetClass, TypeDefinition sourceClass)
        {
            var method = new MethodDefinition(name, sourceMethod.Attributes, sourceMethod.ReturnType)
            {
                Body =
                {
                    InitLocals = sourceMethod.Body.InitLocals
                },
                IsHideBySig = sourceMethod.IsHideBySig,
            };
            method.ReturnType = sourceMethod.ReturnType;
            method.MethodReturnType = sourceMethod.MethodReturnType;
            method.IsStatic = sourceMethod.IsStatic;
            method.IsAbstract = sourceMethod.IsAbstract;
            method.IsFinal = sourceMethod.IsFinal;
            method.IsVirtual = sourceMethod.IsVirtual;
            method.IsPrivate = sourceMethod.IsPrivate;
            method.IsIL = sourceMethod.IsIL;
            method.IsInternalCall = sourceMethod.IsInternalCall;
            method.IsManaged = sourceMethod.IsManaged;
            method.DeclaringType = targetClass;
            method.ImplAttributes = sourceMethod.ImplAttributes;

            AddRange(method.Overrides, sourceMethod.Overrides);
            AddRange(method.CustomAttributes, sourceMethod.CustomAttributes);
            AddRange(method.Body.Variables, sourceMethod.Body.Variables.Select(v => v.Clone()));
            AddRange(method.Parameters, sourceMethod.Parameters.Select(p => p.Clone()));
            // Holds branch targets cloned before the loop reaches them, keyed by source index.
            // Example: source brtrue to #2, ldc.i4.1, ret. At #0 the target ret is cloned early
            // and stored as pending[2]. At #2 that same object is taken from the dictionary and
            // added, so the branch points into the new body.
            var pendingInstructions = new Dictionary<int, Instruction>();

            foreach (Instruction i in sourceMethod.Body.Instructions)
            {
                Instruction instruction;
                // Instructions are added one per source instruction, so an instruction's index in
                // the new body equals its index in the source, which CloneInstruction relies on
                // when it looks up backward targets.
                if (!pendingInstructions.TryGetValue(sourceMethod.Body.Instructions.IndexOf(i), out instruction))
                {
                    instruction = CloneInstruction(method, targetClass, sourceMethod.Body.Instructions, i, pendingInstructions, sourceMethod.DeclaringType);
                }

                method.Body.Instructions.Add(instruction);
            }

            // The loop runs to Count - 1 and RemoveAt shifts later entries down one place.
            for (int i = 0; i < method.Body.Instructions.Count - 1; i++)
            {
                if (method.Body.Instructions[i] == null)
                    method.Body.Instructions.RemoveAt(i);
            }

            // The local-signature token is copied from the source with the same type and row.
            method.Body.LocalVarToken = new MetadataToken(sourceMethod.Body.LocalVarToken.TokenType, sourceMethod.Body.LocalVarToken.RID);
            // Offsets are recomputed only after all instructions are in place, since each newly
            // created instruction starts with offset 0.
            UpdateInstructionsOffsets(method.Body);

            return method;
        }

        static ParameterDefinition Clone(this ParameterDefinition pd)
        {
            // Only name, attributes and type are carried over; a constant, marshal info or custom
            // attributes on the source parameter are not.
            return new ParameterDefinition(pd.Name, pd.Attributes, pd.ParameterType);
        }

        public static VariableDefinition Clone(this VariableDefinition vd)
        {
            // Only name and type are carried over into a new variable object.
            return new VariableDefinition(vd.Name, vd.VariableType);
        }

        /// <summary>
        /// Copies one instruction and maps its operand to the target. Template fields become
        /// same-named fields of newType, branch targets become the matching instruction of the new
        /// body, and calls into the template are cloned into newType. Primitive operands are passed
        /// through. Any other operand kind throws NotImplementedException.
        /// </summary>
        public static Instruction CloneInstruction(MethodDefinition newMethod, TypeDefinition newType, IList<Instruction> sourceInstructions, Instruction
            instructionToClone, IDictionary<int, Instruction> pendingInstructions, TypeDefinition templateClass)
        {
            // With no operand, the opcode alone is enough, as for ret or ldarg.0.
            if (instructionToClone.Operand == null)
                return Instruction.Create(instructionToClone.OpCode);

            var fieldDefinition = instructionToClone.Operand as FieldDefinition;
            if (fieldDefinition != null && fieldDefinition.DeclaringType == templateClass)
            {
                // A FieldDefinition operand declared by templateClass is looked up by name in
                // newType. First throws InvalidOperationException when newType lacks that name, so
                // the target's fields must exist before cloning.
                return Instruction.Create(instructionToClone.OpCode, newType.Fields.First(f => f.Name == fieldDefinition.Name));
            }

            var fieldReference = instructionToClone.Operand as FieldReference;
            if (fieldReference != null)
            {
                // A plain FieldReference is remapped only when it belongs to templateClass; a
                // field of any other type stays as referenced.
                if (fieldReference.DeclaringType == templateClass)
                    return Instruction.Create(instructionToClone.OpCode, newType.Fields.First(f => f.Name == fieldReference.Name));
                return Instruction.Create(instructionToClone.OpCode, fieldReference);
            }

            Instruction targetInstruction = instructionToClone.Operand as Instruction;
            if (targetInstruction != null)
            {
                // The target is found by its source index: first in the new body at that index,
                // then among pending clones, and otherwise it is cloned now and recorded as
                // pending. For a backward branch the first lookup succeeds; for a forward one the
                // pending path runs.
                int index = sourceInstructions.IndexOf(targetInstruction);
                Instruction instruction = newMethod.Body.Instructions.ElementAtOrDefault(index) ?? pendingInstructions.GetValueOrDefault(index);

                if (instruction == null)
                {
                    instruction = CloneInstruction(newMethod, newType, sourceInstructions, targetInstruction, pendingInstructions, templateClass);
                    pendingInstructions[index] = instruction;
                }

                return Instruction.Create(instructionToClone.OpCode, instruction);
            }

            var methodReference = instructionToClone.Operand as MethodReference;
            if (methodReference != null)
            {
                if (methodReference.DeclaringType == templateClass)
                {
                    MethodDefinition calledMethod = methodReference.Resolve();
                    if (calledMethod != null && calledMethod.HasBody && object.ReferenceEquals(calledMethod.Body.Instructions, sourceInstructions))
                        return Instruction.Create(instructionToClone.OpCode, newMethod);
                }
                return HandleMethodReferenceAsOperand(instructionToClone, newType, methodReference, templateClass);
            }

            // For primitive operands, the matching Instruction.Create overload is found by
            // reflection as the one whose last parameter type equals the operand's type. Example:
            // ldc.i4 with an int operand uses Create(OpCode, int), and ldstr uses Create(OpCode,
            // string).
            if (Primitives.Contains(instructionToClone.Operand.GetType()))
            {
                return (Instruction)typeof(Instruction).GetMethods(BindingFlags.Static | BindingFlags.Public)
                    .First(m => m.Name == "Create" && m.GetParameters().Last().ParameterType == instructionToClone.Operand.GetType()).Invoke(null,
                                                                                                                                            new[]
                                                                                                                                            {
                                                                                                                                                instructionToClone.OpCode,
                                                                                                                                                instructionToClone.Operand
                                                                                                                                            });
            }

            // Operands such as TypeReference, VariableDefinition, ParameterDefinition, CallSite or
            // a switch's Instruction[] fall through to this exception.
            throw new NotImplementedException(string.Format("can't clone instructions with operand equals to {0}", instructionToClone.Operand.GetType()));
        }

        static Instruction HandleMethodReferenceAsOperand(Instruction instructionToClone, TypeDefinition targetClass, MethodReference sourceReference, TypeDefinition templateClass)
        {
            // A call into the template is redirected. The target is resolved, cloned into
            // targetClass under its own name, added there, and the new instruction points at the
            // clone. Calls to any other type keep the original reference.
            if (sourceReference.DeclaringType == templateClass)
            {
                // A matching method already present in targetClass is reused.
                MethodDefinition existingMethod = targetClass.Methods.FindSimilar(sourceReference);
                if (existingMethod != null)
                    return Instruction.Create(instructionToClone.OpCode, existingMethod);

                MethodDefinition sourceMethod = (sourceReference.Resolve()).CloneMethod(sourceReference.Name, targetClass, templateClass);
                targetClass.Methods.Add(sourceMethod);

                return Instruction.Create(instructionToClone.OpCode, (sourceMethod).Resolve());
            }
            else
            {
                return Instruction.Create(instructionToClone.OpCode, sourceReference);
            }
        }

        static void AddRange<T>(this ICollection<T> destination, IEnumerable<T> source)
        {
            // Items are added one at a time and are not copied, so source and destination share
            // the same objects.
            foreach (T item in source)
                destination.Add(item);
        }

        public static MethodDefinition FindSimilar(this IEnumerable<MethodDefinition> definitions, MethodDefinition method)
        {
            // A candidate must match on name, parameter count, parameter types in order, and
            // return type. Types are compared with == and SequenceEqual's default equality, not by
            // name. The first match is returned, or null when none matches.
            return definitions.FirstOrDefault(m =>
                m.Name == method.Name &&
                m.Parameters.Count == method.Parameters.Count &&
                Enumerable.SequenceEqual(m.Parameters.Select(p => p.ParameterType), method.Parameters.Select(p => p.ParameterType)) &&
                m.ReturnType == method.ReturnType);
        }

        public static MethodDefinition FindSimilar(this IEnumerable<MethodDefinition> definitions, MethodReference method)
        {
            // The same rules apply when the method to find is only a reference, such as a call
            // operand.
            return definitions.FirstOrDefault(m =>
                m.Name == method.Name &&
                m.Parameters.Count == method.Parameters.Count &&
                Enumerable.SequenceEqual(m.Parameters.Select(p => p.ParameterType), method.Parameters.Select(p => p.ParameterType)) &&
                m.ReturnType == method.ReturnType);
        }

        /// <summary>
        /// Example: an IDictionary&lt;int, Instruction&gt; without key 3 returns null for key 3
        /// instead of throwing.
        /// </summary>
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dic, TKey key)
        {
            TValue value;
            if (!dic.TryGetValue(key, out value))
                return default(TValue);

            return value;
        }

        /// <summary>
        /// Retreives an instance of <see cref="SuppressMessageInfo"/> filled with suppression information
        /// </summary>
        /// <param name="assemblyDefinition">The assembly definition to check.</param>
        /// <returns>The suppression information of the assembly.</returns>
        public static SuppressMessageInfo GetSuppressMessageInfo(this AssemblyDefinition assemblyDefinition)
        {
            // Only attributes whose type is exactly
            // System.Diagnostics.CodeAnalysis.SuppressMessageAttribute count. The assembly is the
            // top level, so nothing further is merged in.
            SuppressMessageInfo info = new SuppressMessageInfo();
            if (assemblyDefinition.HasCustomAttributes)
            {
                var suppressMessageAttributes =
                    from attribute in assemblyDefinition.CustomAttributes
                    where attribute.AttributeType.FullName == "System.Diagnostics.CodeAnalysis.SuppressMessageAttribute"
                    select attribute;

                if (suppressMessageAttributes.Any())
                {
                    info.AddSuppressedVisitors(GetSuppressedVisitorsFromAttribs(suppressMessageAttributes));
                }
            }
            return info;
        }

        /// <summary>
        /// Retreives an instance of <see cref="SuppressMessageInfo"/> filled with suppression information
        /// </summary>
        /// <param name="moduleDefinition">The module definition to check.</param>
        /// <returns>The suppression information of the module and its assembly.</returns>
        public static SuppressMessageInfo GetSuppressMessageInfo(this ModuleDefinition moduleDefinition)
        {
            SuppressMessageInfo info = new SuppressMessageInfo();
            if (moduleDefinition.HasCustomAttributes)
            {
                var suppressMessageAttributes =
                    from attribute in moduleDefinition.CustomAttributes
                    where attribute.AttributeType.FullName == "System.Diagnostics.CodeAnalysis.SuppressMessageAttribute"
                    select attribute;

                if (suppressMessageAttributes.Any())
                {
                    info.AddSuppressedVisitors(GetSuppressedVisitorsFromAttribs(suppressMessageAttributes));
                }
            }
            // Module-level suppressions are added first and the assembly's are appended after
            // them.
            info.AddSuppressedVisitors(moduleDefinition.Assembly.GetSuppressMessageInfo().SuppressedVisitors);
            return info;
        }

        /// <summary>
        /// Retreives an instance of <see cref="SuppressMessageInfo"/> filled with suppression information
        /// </summary>
        /// <param name="methodDefinition">The method definition to check.</param>
        /// <returns>The suppression information of the method and its declaring scopes.</returns>
        public static SuppressMessageInfo GetSuppressMessageInfo(this MethodDefinition methodDefinition)
        {
            SuppressMessageInfo info = new SuppressMessageInfo();
            // A method whose name contains '<' does not use its own attributes. Its suppressions
            // come from methods of the parent type that load its address with ldftn, and from
            // those methods' enclosing scopes.
            if ((methodDefinition.Name).Contains("<"))
            {
                var parentType = methodDefinition.DeclaringType;
                // For a method in a nested private type, the search moves one level out to that
                // type's declaring type.
                if (parentType.IsNestedPrivate && parentType.DeclaringType != null)
                {
                    parentType = parentType.DeclaringType;
                }
                foreach (MethodDefinition method in parentType.Methods)
                {
                    if (method.HasBody)
                    {
                        // Matches ldftn whose operand full name equals this method's full name;
                        // other opcodes that load method pointers are not considered.
                        var calledMethods = method.Body.Instructions.Where(in1 => in1.OpCode.Code == Code.Ldftn && in1.Operand is MemberReference && (in1.Operand as MemberReference).FullName == methodDefinition.FullName);
                        if ((calledMethods.FirstOrDefault()) != null)
                        {
                            // Each referencing method contributes its whole chain: its own, type,
                            // module and assembly suppressions. When nothing references the
                            // method, the result is empty.
                            info.AddSuppressedVisitors(method.GetSuppressMessageInfo().SuppressedVisitors);
                        }
                    }
                }
            }
            else
            {
                if (methodDefinition.HasCustomAttributes)
                {
                    var suppressMessageAttributes =
                        from attribute in methodDefinition.CustomAttributes
                        where attribute.AttributeType.FullName == "System.Diagnostics.CodeAnalysis.SuppressMessageAttribute"
                        select attribute;

                    if (suppressMessageAttributes.Any())
                    {
                        info.AddSuppressedVisitors(GetSuppressedVisitorsFromAttribs(suppressMessageAttributes));
                    }
                }
                // Type, module and assembly suppressions are appended after the method's own, so
                // one call gathers every level above the method.
                info.AddSuppressedVisitors(methodDefinition.DeclaringType.GetSuppressMessageInfo().SuppressedVisitors);
            }
            return info;
        }

        /// <summary>
        /// Retreives an instance of <see cref="SuppressMessageInfo"/> filled with suppression information
        /// </summary>
        /// <param name="typeDefinition">The type definition to check.</param>
        /// <returns>The suppression information of the type, its module and its assembly.</returns>
        public static SuppressMessageInfo GetSuppressMessageInfo(this TypeDefinition typeDefinition)
        {
            SuppressMessageInfo info = new SuppressMessageInfo();
            if (typeDefinition.HasCustomAttributes)
            {
                var suppressMessageAttributes =
                    from attribute in typeDefinition.CustomAttributes
                    where attribute.AttributeType.FullName == "System.Diagnostics.CodeAnalysis.SuppressMessageAttribute"
                    select attribute;

                if (suppressMessageAttributes.Any())
                {
                    info.AddSuppressedVisitors(GetSuppressedVisitorsFromAttribs(suppressMessageAttributes));
                }
            }
            // The module level is added here, and it in turn appends the assembly level.
            info.AddSuppressedVisitors(typeDefinition.Module.GetSuppressMessageInfo().SuppressedVisitors);
            return info;
        }

        /// <summary>
        /// Returns a list of SuppressedVisitors for a collection of decorating attributes
        /// </summary>
        /// <param name="attribs">The suppression attributes.</param>
        /// <returns>One suppressed visitor for each attribute with constructor arguments.</returns>
        static List<SuppressedVisitor> GetSuppressedVisitorsFromAttribs(IEnumerable<CustomAttribute> attribs)
        {
            // Builds one SuppressedVisitor per attribute that has constructor arguments;
            // attributes without them are skipped.
            List<SuppressedVisitor> suppressedVisitors = new List<SuppressedVisitor>();
            foreach (CustomAttribute attrib in attribs)
            {
                if (attrib.HasConstructorArguments)
                {
                    #region Parse category and rule id using the debased & clumsy strategy (category:rule)
                    // SuppressMessageAttribute's constructor takes category and checkId, read here
                    // from positions 0 and 1 as strings.
                    string category = attrib.ConstructorArguments[0].Value.ToString();
                    string fullruleid = attrib.ConstructorArguments[1].Value.ToString();
                    string ruleid = "";
                    string justification = "";
                    string target = "Member";
                    // Example: checkId ABC123:DoNotDoThis gives fullruleid ABC123 and ruleid
                    // DoNotDoThis. Without a colon, ruleid stays empty, and any parts after a
                    // second colon are dropped.
                    if (fullruleid.Contains(":"))
                    {
                        string[] splitted = fullruleid.Split(':');
                        fullruleid = splitted[0].Trim();
                        ruleid = splitted[1].Trim(); //get the second part as the ruleid
                    }
                    #endregion
                    #region Parse additional properties if available
                    // The named properties Justification and Scope replace their defaults; a null
                    // value keeps the default, and Scope defaults to Member.
                    if (attrib.HasProperties)
                    {
                        foreach (Mono.Cecil.CustomAttributeNamedArgument arg in attrib.Properties)
                        {
                            if (arg.Name == "Justification")
                            {
                                if (arg.Argument.Value != null)
                                    justification = arg.Argument.Value.ToString();
                            }
                            if (arg.Name == "Scope")
                            {
                                if (arg.Argument.Value != null)
                                    target = arg.Argument.Value.ToString();
                            }
                        }
                    }
                    #endregion
                    SuppressedVisitor suppressedVisitor = new SuppressedVisitor(fullruleid, ruleid, category, justification, target);
                    suppressedVisitors.Add(suppressedVisitor);
                }
            }
            return suppressedVisitors;
        }

        /// <summary>
        /// Walks the instructions in order, gives each one the running byte offset, then advances
        /// by opcode size plus operand size. Example: ldarg.0 sits at 0 and takes 1 byte, ldc.i4 42
        /// at 1 takes 1+4, and br.s at 6 takes 1+1, so the next instruction sits at 8. Two-byte
        /// opcodes add 2 through OpCode.Size.
        /// </summary>
        public static void UpdateInstructionsOffsets(Mono.Cecil.Cil.MethodBody body)
        {
            long offset = 0x0;
            foreach (Instruction instruction in body.Instructions)
            {
                instruction.Offset = (int)offset;
                offset += instruction.OpCode.Size;
                // Operand kinds not listed, such as InlineNone, add nothing beyond the opcode.
                switch (instruction.OpCode.OperandType)
                {
                    case OperandType.InlineSwitch:
                        Instruction[] instructionArray = (Instruction[])instruction.Operand;
                        // A switch adds four bytes for its target count and four bytes for every
                        // target in its Instruction[] operand.
                        offset += Marshal.SizeOf(typeof(uint));
                        offset += Marshal.SizeOf(typeof(uint)) * instructionArray.Length;
                        break;
                    case OperandType.ShortInlineBrTarget:
                        offset += Marshal.SizeOf(typeof(byte));
                        break;
                    case OperandType.InlineBrTarget:
                        offset += Marshal.SizeOf(typeof(int));
                        break;
                    case OperandType.ShortInlineI:
                    case OperandType.ShortInlineVar:
                    case OperandType.ShortInlineArg:
                        offset += Marshal.SizeOf(typeof(byte));
                        break;
                    case OperandType.InlineI:
                    case OperandType.InlineSig:
                        offset += Marshal.SizeOf(typeof(int));
                        break;
                    case OperandType.InlineVar:
                    case OperandType.InlineArg:
                        offset += Marshal.SizeOf(typeof(short));
                        break;
                    case OperandType.InlineI8:
                        offset += Marshal.SizeOf(typeof(long));
                        break;
                    case OperandType.ShortInlineR:
                        offset += Marshal.SizeOf(typeof(float));
                        break;
                    case OperandType.InlineR:
                        offset += Marshal.SizeOf(typeof(double));
                        break;
                    case OperandType.InlineField:
                    case OperandType.InlineMethod:
                    case OperandType.InlineString:
                    case OperandType.InlineTok:
                    case OperandType.InlineType:
                        offset += Marshal.SizeOf(typeof(int));
                        break;
                }
            }
        }

        /// <summary>
        /// Operand types that CloneInstruction copies through reflection. Each one needs an
        /// Instruction.Create overload whose last parameter has exactly that type, or the lookup's
        /// First throws.
        /// </summary>
        static readonly Type[] Primitives = new[]
            {
                typeof (string), typeof (sbyte), typeof (byte), typeof (int), typeof (long), typeof (float), typeof (double)
            };
    }
}
