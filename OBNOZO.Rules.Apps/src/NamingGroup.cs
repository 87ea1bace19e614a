/*
 * Empty marker type that carries only the name and description of the Naming rule category,
 * repeated in the ComponentModel and visitor-group attributes.
 */
using System.Reflection;

namespace OBNOZO.Rules.Apps
{
    [Obfuscation(Exclude = true)]
    [System.ComponentModel.Category("Naming")]
    [System.ComponentModel.Description("Checks files and artifacts for violations against naming conventions.")]
    [OBNOZO.Sdk.VisitorGroupMetadata(Category = "Naming", Description = "Checks files and artifacts for violations against naming conventions.")]
    public class NamingGroup : OBNOZO.Sdk.IVisitorGroup
    {
    }
}
