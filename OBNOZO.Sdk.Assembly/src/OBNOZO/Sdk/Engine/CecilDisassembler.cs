/*
 * Reads an assembly with Mono.Cecil, together with its debug symbols when a .pdb (Windows format) or
 * .mdb (Mono) lies beside it, so that instructions carry sequence points. References are resolved
 * from the assembly's own folder and the given search folder. An assembly whose symbols cannot be
 * read (a portable .pdb, for example) is read without them.
 */
using System;
using System.IO;
using Mono.Cecil;
using Mono.Cecil.Cil;
using Mono.Cecil.Mdb;
using Mono.Cecil.Pdb;

namespace OBNOZO.Sdk.Engine
{
    public class CecilDisassembler : IDisassembler
    {
        public AssemblyDefinition Disassemble(string assemblyFile, string tempFolder, string searchPDBFolder)
        {
            var resolver = new DefaultAssemblyResolver();
            resolver.AddSearchDirectory(Path.GetDirectoryName(Path.GetFullPath(assemblyFile)));
            if (!string.IsNullOrEmpty(searchPDBFolder) && Directory.Exists(searchPDBFolder))
            {
                resolver.AddSearchDirectory(searchPDBFolder);
            }

            ISymbolReaderProvider symbolReaderProvider = null;
            if (File.Exists(assemblyFile + ".mdb"))
            {
                symbolReaderProvider = new MdbReaderProvider();
            }
            else if (File.Exists(Path.ChangeExtension(assemblyFile, ".pdb")))
            {
                symbolReaderProvider = new PdbReaderProvider();
            }

            if (symbolReaderProvider != null)
            {
                try
                {
                    return AssemblyDefinition.ReadAssembly(assemblyFile, new ReaderParameters { AssemblyResolver = resolver, ReadSymbols = true, SymbolReaderProvider = symbolReaderProvider });
                }
                catch (Exception)
                {
                }
            }
            return AssemblyDefinition.ReadAssembly(assemblyFile, new ReaderParameters { AssemblyResolver = resolver });
        }
    }
}
