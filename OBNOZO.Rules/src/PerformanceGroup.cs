/*
 * Declares the Performance rule category. It is an empty IVisitorGroup whose category label and
 * description are supplied by its attributes.
 */
using System.ComponentModel;
using System.Reflection;
using OBNOZO.Sdk;

#pragma warning disable 1591 // This is needed because of the reflection access

namespace OBNOZO.Rules
{
    [Obfuscation(Exclude = true)]
    [Category("Performance")]
    [Description("Checks for ascertaining performance level of the solution")]
    [VisitorGroupMetadata(Category = "Performance",
    Description = "Checks for ascertaining performance level of the solution")]
    public class PerformanceGroup : IVisitorGroup
    {

    }
}
