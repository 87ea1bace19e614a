/*
 * Declares the ExternalCheck category. The class is empty and only carries the category name and
 * description in both attribute sets.
 */
using System.Reflection;
using System.ComponentModel;
using OBNOZO.Sdk;

namespace OBNOZO.Inventory
{
    [Obfuscation(Exclude = true)]
    [Category("ExternalCheck")]
    [Description("Executes external code analysis tools.")]
    [VisitorGroupMetadata(Category = "ExternalCheck", Description = "Executes external code analysis tools.")]
    public class ExternalCheckGroup : IVisitorGroup
    {
    }
}
