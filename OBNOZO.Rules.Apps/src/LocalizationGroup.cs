/*
 * Empty marker type carrying the Localization category's name and description. The resource-file
 * and title rules reference it with typeof in RuleMetadata; the same category and description text
 * appear in both the ComponentModel and VisitorGroupMetadata attributes and should stay identical.
 */
using System.Reflection;

namespace OBNOZO.Rules.Apps
{
    [Obfuscation(Exclude = true)]
    [System.ComponentModel.Category("Localization")]
    [System.ComponentModel.Description("Localization is the process of customizing an application, webpage, or website for a given culture or locale. The localization rules check if all attributes in XML which support localization are localized in a proper way.")]
    [OBNOZO.Sdk.VisitorGroupMetadata(Category = "Localization", Description = "Localization is the process of customizing an application, webpage, or website for a given culture or locale. The localization rules check if all attributes in XML which support localization are localized in a proper way.")]
    public class LocalizationGroup : OBNOZO.Sdk.IVisitorGroup
    {
    }
}
