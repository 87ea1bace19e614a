/*
 * Declares the Miscellaneous category. The empty class only carries its name and description in
 * both the ComponentModel and VisitorGroupMetadata attributes.
 */
using System.Reflection;
using System.ComponentModel;
using OBNOZO.Sdk;

namespace OBNOZO.Inventory
{
    [Obfuscation(Exclude = true)]
    [Category("Miscellaneous")]
    [Description("Miscellaneous information about SharePoint code.")]
    [VisitorGroupMetadata(Category = "Miscellaneous", Description = "Miscellaneous information about SharePoint code.")]
    public class MiscellaneousGroup : IVisitorGroup
    {
    }
}
