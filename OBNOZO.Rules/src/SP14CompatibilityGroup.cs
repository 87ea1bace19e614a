/*
 * Declares the SharePoint 2010 Compatibility rule category. The class is an empty IVisitorGroup,
 * and the label and description for the group come from its attributes.
 */
using System.ComponentModel;
using System.Reflection;
using OBNOZO.Sdk;

#pragma warning disable 1591 // This is needed because of the reflection access

namespace OBNOZO.Rules
{
    [Obfuscation(Exclude = true)]
    [Category("SharePoint 2010 Compatibility")]
    [Description("Checks files and artifacts whether they are compatible with SharePoint 2010.")]
    [VisitorGroupMetadata(Category = "SharePoint 2010 Compatibility",
    Description = "Checks files and artifacts whether they are compatible with SharePoint 2010.")]
    public class SP14CompatibilityGroup : IVisitorGroup
    {

    }
}
