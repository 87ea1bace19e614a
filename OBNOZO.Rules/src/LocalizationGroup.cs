/*
 * Declares the Localization rule category, for rules that check whether XML attributes supporting
 * localization are localized properly. The class holds no code. Its name and description come only
 * from the two attribute sets on it.
 */
using System.ComponentModel;
using System.Reflection;
using OBNOZO.Sdk;

#pragma warning disable 1591 // This is needed because of the reflection access

namespace OBNOZO.Rules
{
    [Obfuscation(Exclude = true)]
    [Category("Localization")]
    [Description("Localization is the process of customizing an application, webpage, or website for a given culture or locale. The localization rules check if all attributes in XML which support localization are localized in a proper way.")]
    [VisitorGroupMetadata(Category = "Localization",
    Description = "Localization is the process of customizing an application, webpage, or website for a given culture or locale. The localization rules check if all attributes in XML which support localization are localized in a proper way.")]
    public class LocalizationGroup : IVisitorGroup
    {

    }
}
