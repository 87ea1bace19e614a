/*
 * Declares the Naming rule category for checks of file and artifact names. It is an empty
 * IVisitorGroup type that rules reference by type.
 */
using System.ComponentModel;
using System.Reflection;
using OBNOZO.Sdk;

#pragma warning disable 1591 // This is needed because of the reflection access

namespace OBNOZO.Rules
{
    [Obfuscation(Exclude = true)]
    [Category("Naming")]
    [Description("Checks files and artifacts for violations against naming conventions.")]
    [VisitorGroupMetadata(Category = "Naming",
    Description = "Checks files and artifacts for violations against naming conventions.")]
    public class NamingGroup : IVisitorGroup
    {

    }
}
