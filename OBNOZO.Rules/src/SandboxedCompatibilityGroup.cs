/*
 * Declares the Sandboxed Compatibility rule category for checks of sandboxed-solution
 * requirements. It is an empty marker whose category and description exist only in its attributes.
 */
using System.ComponentModel;
using System.Reflection;
using OBNOZO.Sdk;

#pragma warning disable 1591 // This is needed because of the reflection access

namespace OBNOZO.Rules
{
    [Obfuscation(Exclude = true)]
    [Category("Sandboxed Compatibility")]
    [Description("Checks files and artifacts whether they are compatible with Sandboxed solutions requirements.")]
    [VisitorGroupMetadata(Category = "Sandboxed Compatibility",
    Description = "Checks files and artifacts whether they are compatible with Sandboxed solutions requirements.")]
    public class SandboxedCompatibilityGroup : IVisitorGroup
    {

    }
}
