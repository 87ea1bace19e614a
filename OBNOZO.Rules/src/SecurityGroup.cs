/*
 * Declares the Security rule category. Like the other groups, it is an empty IVisitorGroup
 * identified by its type.
 */
using System.ComponentModel;
using System.Reflection;
using OBNOZO.Sdk;

#pragma warning disable 1591 // This is needed because of the reflection access

namespace OBNOZO.Rules
{
    [Obfuscation(Exclude = true)]
    [Category("Security")]
    [Description("Checks if solutions pose security issues.")]
    [VisitorGroupMetadata(Category = "Security",
    Description = "Checks if solutions pose security issues.")]
    public class SecurityGroup : IVisitorGroup
    {

    }
}
