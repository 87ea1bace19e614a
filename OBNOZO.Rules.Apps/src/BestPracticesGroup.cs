/*
 * Empty marker type that carries only the name and description of the Best Practice rule category
 * for the visitor-group metadata.
 */
using System.Reflection;

namespace OBNOZO.Rules.Apps
{
    [Obfuscation(Exclude = true)]
    [System.ComponentModel.Category("Best Practice")]
    [System.ComponentModel.Description("Rules to warn if best practices are not used.")]
    [OBNOZO.Sdk.VisitorGroupMetadata(Category = "Best Practice", Description = "Rules to warn if best practices are not used.")]
    public class BestPracticesGroup : OBNOZO.Sdk.IVisitorGroup
    {
    }
}
