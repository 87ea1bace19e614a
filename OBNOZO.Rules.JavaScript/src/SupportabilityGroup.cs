using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System.Resources;

// A Supportability group has been defined.
namespace OBNOZO.Rules.JavaScript
{
    /// <summary>
    /// This class defines the 'Supportability' group.
    /// </summary>
    [Obfuscation(Exclude = true)]
    [Category("Supportability")]
    [Description("Checks the supportability of your JavaScript code.")]
    [VisitorGroupMetadata(Category = "SharePoint Supportability", Description = "Checks the supportability of your JavaScript code.")]
    public class SupportabilityGroup : IVisitorGroup
    {
    }
}
