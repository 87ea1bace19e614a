using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System.Resources;

// A Naming group has been defined.
namespace OBNOZO.Rules.JavaScript
{
    /// <summary>
    /// This class defines the 'Naming' group.
    /// </summary>
    [Obfuscation(Exclude = true)]
    [Category("Naming")]
    [Description("Checks if JavaScript violates naming conventions.")]
    [VisitorGroupMetadata(Category = "Naming", Description = "Checks if JavaScript violates naming conventions.")]
    public class JSNamingGroup : IVisitorGroup
    {
    }
}
