using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System.Resources;

// A BestPractices group has been defined.
namespace OBNOZO.Rules.JavaScript
{
    /// <summary>
    /// This class defines the 'BestPractices' group.
    /// </summary>
    [Obfuscation(Exclude = true)]
    [Category("Best Practice")]
    [Description("Rules to warn if common best practices are not used.")]
    [VisitorGroupMetadata(Category = "Best Practice", Description = "Rules to warn if common best practices are not used.")]
    public class BestPracticesGroup : IVisitorGroup
    {
    }
}
