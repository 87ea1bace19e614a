/*
 * Declares the External Dependencies category, which AppStartPage's entries are filed under. The
 * class has no members, only metadata.
 */
using System.Reflection;
using System.ComponentModel;
using OBNOZO.Sdk;

namespace OBNOZO.Inventory
{
    [Obfuscation(Exclude = true)]
    [Category("External Dependencies")]
    [Description("Dependencies to external objects.")]
    [VisitorGroupMetadata(Category = "External Dependencies", Description = "Dependencies to external objects.")]
    public class ExternalDependenciesGroup : IVisitorGroup
    {
    }
}
