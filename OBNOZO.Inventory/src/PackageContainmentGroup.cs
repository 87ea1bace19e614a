/*
 * Declares the Application Contents category, which FeatureInformation's entries point to. The
 * class has no members, only metadata.
 */
using System.Reflection;
using System.ComponentModel;
using OBNOZO.Sdk;

namespace OBNOZO.Inventory
{
    [Obfuscation(Exclude = true)]
    [Category("Application Contents")]
    [Description("Contents of an application.")]
    [VisitorGroupMetadata(Category = "Application Contents", Description = "Contents of an application.")]
    public class PackageContainmentGroup : IVisitorGroup
    {
    }
}
