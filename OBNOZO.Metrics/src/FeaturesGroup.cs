/*
 * Marks the Features by Scope report category; the class has no members, and the same category and
 * description are given twice, once through ComponentModel attributes and once through
 * VisitorGroupMetadata.
 */
using OBNOZO.Sdk;
using System.ComponentModel;
using System.Reflection;

namespace OBNOZO.Metrics
{
    [Obfuscation(Exclude = true)]
    [Category("Features by Scope"), Description("Tells which types of features are used in the application. These numbers help to see the complexitiy of the application and the impact on the SharePoint farm.")]
    [VisitorGroupMetadata(Category = "Features by Scope", Description = "Tells which types of features are used in the application. These numbers help to see the complexitiy of the application and the impact on the SharePoint farm.")]
    public class FeaturesGroup : IVisitorGroup
    {
    }
}
