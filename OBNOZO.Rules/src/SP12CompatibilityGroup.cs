/*
 * Declares the SharePoint 2007 Compatibility rule category. Rules join it by passing
 * typeof(SP12CompatibilityGroup) to RuleMetadata, while the category label is the name shown for
 * it.
 */
using System.ComponentModel;
using System.Reflection;
using OBNOZO.Sdk;

#pragma warning disable 1591 // This is needed because of the reflection access

namespace OBNOZO.Rules
{
    [Obfuscation(Exclude = true)]
    [Category("SharePoint 2007 Compatibility")]
    [Description("Checks files and artifacts whether they are compatible with SharePoint 2007.")]
    [VisitorGroupMetadata(Category = "SharePoint 2007 Compatibility",
    Description = "Checks files and artifacts whether they are compatible with SharePoint 2007.")]
    public class SP12CompatibilityGroup : IVisitorGroup
    {

    }
}
