using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System.Resources;

// The Unused group has been defined.
namespace OBNOZO.Rules.JavaScript
{
    /// <summary>
    /// This class defines the 'Unused' group.
    /// </summary>
    [Obfuscation(Exclude = true)]
    [Category("Unnecessary Code Smell")]
    [Description("A group for checks to identify unused stuff.")]
    [VisitorGroupMetadata(Category = "Unnecessary Code Smell", Description = "A group for checks to identify unused stuff.")]
    public class UnusedGroup : IVisitorGroup
    {
    }
}
