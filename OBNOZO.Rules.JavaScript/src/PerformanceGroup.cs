using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System.Resources;

// A Performance has been defined.
namespace OBNOZO.Rules.JavaScript
{
    /// <summary>
    /// This class defines the 'Performance' group.
    /// </summary>
    [Obfuscation(Exclude = true)]
    [Category("Performance")]
    [Description("Rules warning about performance problems.")]
    [VisitorGroupMetadata(Category = "Performance", Description = "Rules warning about performance problems.")]
    public class PerformanceGroup : IVisitorGroup
    {
    }
}
