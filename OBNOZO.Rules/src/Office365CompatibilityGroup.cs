/*
 * Declares the Office 365 Compatibility rule category. The display name contains spaces, so each
 * attribute gives it as a string instead of deriving it from the class name.
 */
using System.ComponentModel;
using System.Reflection;
using OBNOZO.Sdk;

#pragma warning disable 1591 // This is needed because of the reflection access

namespace OBNOZO.Rules
{
    [Obfuscation(Exclude = true)]
    [Category("Office 365 Compatibility")]
    [Description("Checks files and artifacts whether they are compatible with Office 365 requirements.")]
    [VisitorGroupMetadata(Category = "Office 365 Compatibility",
    Description = "Checks files and artifacts whether they are compatible with Office 365 requirements.")]
    public class Office365CompatibilityGroup : IVisitorGroup
    {

    }
}
