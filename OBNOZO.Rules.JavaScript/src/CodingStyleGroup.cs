using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System.Resources;

// A Coding Style group has been defined.
namespace OBNOZO.Rules.JavaScript
{
    /// <summary>
    /// This class defines the 'Coding Style' group.
    /// </summary>
    [Obfuscation(Exclude = true)]
    [Category("Coding Style")]
    [Description("Warnings that checking proper JavaScript coding style.")]
    [VisitorGroupMetadata(Category = "Coding Style", Description = "Warnings that checking proper JavaScript coding style.")]
    public class CodingStyleGroup : IVisitorGroup
    {
    }
}
