using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System.Resources;

// A UX group has been defined.
namespace OBNOZO.Rules.JavaScript
{
    /// <summary>
    /// This class defines the 'UX' group.
    /// </summary>
    [Obfuscation(Exclude = true)]
    [Category("UX User Experience")]
    [Description("Rules that propose about UserExperience improvements.")]
    [VisitorGroupMetadata(Category = "UX User Experience", Description = "Rules that propose about UserExperience improvements.")]
    public class UXGroup : IVisitorGroup
    {
    }
}
