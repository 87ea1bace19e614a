using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System.Resources;

// A Localization group has been defined.
namespace OBNOZO.Rules.JavaScript
{
    /// <summary>
    /// This class defines the 'Localization' group.
    /// </summary>
    [Obfuscation(Exclude = true)]
    [Category("Localization")]
    [Description("Localization is the process of customizing JavaScript for a given culture or locale. The localization rules check your JavaScripts supports localization.")]
    [VisitorGroupMetadata(Category = "Localization", Description = "Localization is the process of customizing JavaScript for a given culture or locale. The localization rules check your JavaScripts supports localization.")]
    public class LocalizationGroup : IVisitorGroup
    {
    }
}
