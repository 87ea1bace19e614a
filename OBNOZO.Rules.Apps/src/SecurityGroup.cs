/*
 * Empty marker type that carries only the name and description of the Security rule category for
 * the visitor-group metadata.
 */
using System.Reflection;

namespace OBNOZO.Rules.Apps
{
    [Obfuscation(Exclude = true)]
    [System.ComponentModel.Category("Security")]
    [System.ComponentModel.Description("Checks if solutions pose security issues.")]
    [OBNOZO.Sdk.VisitorGroupMetadata(Category = "Security", Description = "Checks if solutions pose security issues.")]
    public class SecurityGroup : OBNOZO.Sdk.IVisitorGroup
    {
    }
}
