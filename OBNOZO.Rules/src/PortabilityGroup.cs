/*
 * Declares the Portability rule category. The type carries no behavior and exists so rules can
 * name it in their RuleMetadata.
 */
using System.ComponentModel;
using System.Reflection;
using OBNOZO.Sdk;

#pragma warning disable 1591 // This is needed because of the reflection access

namespace OBNOZO.Rules
{
    [Obfuscation(Exclude = true)]
    [Category("Portability")]
    [Description("Checks if artifacts are optimized for portability.")]
    [VisitorGroupMetadata(Category = "Portability",
    Description = "Checks if artifacts are optimized for portability.")]
    public class PortabilityGroup : IVisitorGroup
    {

    }
}
