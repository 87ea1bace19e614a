/*
 * Declares the SharePoint 2013 Compatibility rule category. DeclareSharePointVersionInSolution is
 * one rule that names this type in its RuleMetadata to be filed under this group.
 */
using System.ComponentModel;
using System.Reflection;
using OBNOZO.Sdk;

#pragma warning disable 1591 // This is needed because of the reflection access

namespace OBNOZO.Rules
{
    [Obfuscation(Exclude = true)]
    [Category("SharePoint 2013 Compatibility")]
    [Description("Checks files and artifacts whether they are compatible with SharePoint 2013.")]
    [VisitorGroupMetadata(Category = "SharePoint 2013 Compatibility",
    Description = "Checks files and artifacts whether they are compatible with SharePoint 2013.")]
    public class SP15CompatibilityGroup : IVisitorGroup
    {

    }
}
