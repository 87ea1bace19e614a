using System.ComponentModel;
using System.Reflection;
using OBNOZO.Sdk;

namespace OBNOZO.Dependencies
{
    /// <summary>
    /// Visitor group for dependencies which are not primarily SharePoint related.
    /// </summary>
    [OBNOZO.Sdk.VisitorGroupMetadata(
        Category = ".NET Dependencies",
        Description = "Retrieves dependencies which are not primarily SharePoint related."
    )]
    [Category(".NET Dependencies")]
    [Description("Retrieves dependencies which are not primarily SharePoint related.")]
    [Obfuscation(Exclude = true)]
    public class NETDependencies : IVisitorGroup
    {
    }

}
