using System.ComponentModel;
using System.Reflection;
using OBNOZO.Sdk;

namespace OBNOZO.Dependencies
{
    /// <summary>
    /// Visitor group for dependencies to other SharePoint solutions and assemblies.
    /// </summary>
    [OBNOZO.Sdk.VisitorGroupMetadata(
        Category = "External Dependency",
        Description = "Retrieves dependencies of a given type to other SharePoint solutions and assemblies."
    )]
    [Category("External Dependency")]
    [Description("Retrieves dependencies of a given type to other SharePoint solutions and assemblies.")]
    [Obfuscation(Exclude = true)]
    public class ExternalDependencyGroup : IVisitorGroup
    {
    }

}
