using System.ComponentModel;
using System.Reflection;
using OBNOZO.Sdk;

namespace OBNOZO.Dependencies
{
    /// <summary>
    /// Visitor group for dependencies on a solution level.
    /// </summary>
    [OBNOZO.Sdk.VisitorGroupMetadata(
        Category = "Solution Level Dependency",
        Description = "Retrieves dependencies on a solution level."
    )]
    [Category("Solution Level Dependency")]
    [Description("Retrieves dependencies on a solution level.")]
    [Obfuscation(Exclude = true)]
    public class SolutionLevelDependencies : IVisitorGroup
    {
    }

}
