using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System.Resources;

// A Security group has been defined.
namespace OBNOZO.Rules.JavaScript
{
    /// <summary>
    /// This class defines the 'Security' group.
    /// </summary>
    [Obfuscation(Exclude = true)]
    [Category("Security")]
    [Description("Checks if JavaScript poses security issues.")]
    [VisitorGroupMetadata(Category = "Security", Description = "Checks if JavaScript poses security issues.")]
    public class SecurityGroup : IVisitorGroup
    {
    }
}
