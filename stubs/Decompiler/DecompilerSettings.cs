/*
 * Stand-in for the decompiler 2.x DecompilerSettings with the options the analysis sets. It takes
 * the place of the 10.x class of the same name inside the assembly it is compiled into, and
 * ToDecompilerSettings hands the options on to a 10.x DecompilerSettings.
 */
extern alias ILSpy;

using ILSpy::ICSharpCode.Decompiler.CSharp;

namespace ICSharpCode.Decompiler
{
    internal class DecompilerSettings
    {
        public DecompilerSettings()
        {
            FullyQualifyAmbiguousTypeNames = true;
            UsingStatement = true;
            UsingDeclarations = true;
            ShowXmlDocumentation = true;
        }

        /// <summary>
        /// The 10.x decompiler always qualifies a type name that would be ambiguous, so this option
        /// has nothing to hand on.
        /// </summary>
        public bool FullyQualifyAmbiguousTypeNames { get; set; }

        public bool UsingStatement { get; set; }

        public bool UsingDeclarations { get; set; }

        public bool ShowXmlDocumentation { get; set; }

        /// <summary>
        /// The 2.x decompiler wrote C# 5 with namespace blocks and qualified every member access
        /// (this.field), and it went on when a referenced assembly was missing. The analysis reads
        /// trees of that shape, so the 10.x settings ask for the same.
        /// </summary>
        internal ILSpy::ICSharpCode.Decompiler.DecompilerSettings ToDecompilerSettings()
        {
            return new ILSpy::ICSharpCode.Decompiler.DecompilerSettings(LanguageVersion.CSharp5)
            {
                UsingStatement = UsingStatement,
                UsingDeclarations = UsingDeclarations,
                ShowXmlDocumentation = ShowXmlDocumentation,
                AlwaysQualifyMemberReferences = true,
                FileScopedNamespaces = false,
                ThrowOnAssemblyResolveErrors = false
            };
        }
    }
}
