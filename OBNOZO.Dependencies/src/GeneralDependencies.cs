using System.ComponentModel;
using System.Reflection;
using OBNOZO.Sdk;

namespace OBNOZO.Dependencies
{
    /// <summary>
    /// Visitor group for general dependencies.
    /// </summary>
    [OBNOZO.Sdk.VisitorGroupMetadata(
        Category = "General Dependencies",
        Description = "Retrieves general dependencies."
    )]
    [Category("General Dependencies")]
    [Description("Retrieves general dependencies.")]
    [Obfuscation(Exclude = true)]
    public class GeneralDependencies : IVisitorGroup
    {
    }

}
