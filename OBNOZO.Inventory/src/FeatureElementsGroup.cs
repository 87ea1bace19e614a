/*
 * Declares the Feature Elements category. The class has no members and exists only to hold this
 * category's name and description.
 */
using System.Reflection;
using System.ComponentModel;
using OBNOZO.Sdk;

namespace OBNOZO.Inventory
{
    [Obfuscation(Exclude = true)]
    [Category("Feature Elements")]
    [Description("Deployed elements in features.")]
    [VisitorGroupMetadata(Category = "Feature Elements", Description = "Deployed elements in features.")]
    public class FeatureElementsGroup : IVisitorGroup
    {
    }
}
