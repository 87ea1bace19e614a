using System.ComponentModel;
using System.Reflection;
using OBNOZO.Sdk;

namespace OBNOZO.Dependencies
{
    /// <summary>
    /// Visitors on Feature Files.
    /// </summary>
    [OBNOZO.Sdk.VisitorGroupMetadata(
        Category = "Feature Level Dependencies",
        Description = "Retrieves dependencies on a feature level."
    )]
    [Category("Feature Level Dependencies")]
    [Description("Retrieves dependencies on a feature level.")]
    [Obfuscation(Exclude = true)]
    public class FeatureLevelDependencies : IVisitorGroup
    {
    }

}
