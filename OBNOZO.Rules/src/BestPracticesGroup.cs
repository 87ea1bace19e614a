/*
 * Declares the Best Practice rule category: an empty IVisitorGroup type whose attributes carry its
 * name and description, and which rules name in their RuleMetadata.
 */
using System.ComponentModel;
using System.Reflection;
using OBNOZO.Sdk;

#pragma warning disable 1591 // This is needed because of the reflection access

namespace OBNOZO.Rules
{
    [Obfuscation(Exclude = true)]
    [Category("Best Practice")]
    [Description("Rules to warn if best practices are not used.")]
    [VisitorGroupMetadata(Category = "Best Practice",
    Description = "Rules to warn if best practices are not used.")]
    public class BestPracticesGroup : IVisitorGroup
    {

    }
}
