/*
 * Declares the SharePoint Dependencies category. The empty class only carries its name and
 * description, repeated across both attribute sets.
 */
using System.Reflection;
using System.ComponentModel;
using OBNOZO.Sdk;

namespace OBNOZO.Inventory
{
    [Obfuscation(Exclude = true)]
    [Category("SharePoint Dependencies")]
    [Description("Dependencies to SharePoint objects.")]
    [VisitorGroupMetadata(Category = "SharePoint Dependencies", Description = "Dependencies to SharePoint objects.")]
    public class SharePointDependenciesGroup : IVisitorGroup
    {
    }
}
