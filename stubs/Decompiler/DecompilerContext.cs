/*
 * Stand-in for the decompiler 2.x DecompilerContext (ICSharpCode.Decompiler 2.x is not served): the
 * module to decompile, the type being decompiled and the settings, handed to AstBuilder, which passes
 * them on to ICSharpCode.Decompiler 10.x.
 */
using Mono.Cecil;

namespace ICSharpCode.Decompiler
{
    internal class DecompilerContext
    {
        public DecompilerContext(ModuleDefinition currentModule)
        {
            CurrentModule = currentModule;
            Settings = new DecompilerSettings();
        }

        /// <summary>
        /// The Cecil module whose file the decompiler reads; the annotations AstBuilder adds are
        /// objects of this module.
        /// </summary>
        public ModuleDefinition CurrentModule { get; private set; }

        public TypeDefinition CurrentType { get; set; }

        public DecompilerSettings Settings { get; set; }
    }
}
