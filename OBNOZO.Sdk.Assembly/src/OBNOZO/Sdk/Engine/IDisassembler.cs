/*
 * Contract that loads an assembly file into a Mono.Cecil AssemblyDefinition, given temporary and
 * PDB-search folders.
 */
using Mono.Cecil;

namespace OBNOZO.Sdk.Engine
{
    public interface IDisassembler
    {
       AssemblyDefinition Disassemble(string assemblyFile, string tempFolder, string searchPDBFolder);
    }
}
