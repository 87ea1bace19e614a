using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System.Resources;

// The Branding has been defined.
namespace OBNOZO.Rules.JavaScript
{
    /// <summary>
    /// This class defines the 'UI and Branding' group.
    /// </summary>
    [Obfuscation(Exclude = true)]
    [Category("UI and Branding")]
    [Description("Rules to proposing improvments for UI and Branding.")]
    [VisitorGroupMetadata(Category = "UI and Branding", Description = "Rules to proposing improvments for UI and Branding.")]
    public class UIBrandingGroup : IVisitorGroup
    {
    }
}
