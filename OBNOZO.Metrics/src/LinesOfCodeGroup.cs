/*
 * Provides the Lines Of Code category as an IVisitorGroup type that holds only attributes and has
 * no behavior of its own.
 */
using OBNOZO.Sdk;
using System.ComponentModel;
using System.Reflection;

namespace OBNOZO.Metrics
{
    [Obfuscation(Exclude = true)]
    [Category("Lines Of Code"), Description("Tells how many lines of code the artifact contains.")]
    [VisitorGroupMetadata(Category = "Lines Of Code", Description = "Tells how many lines of code the artifact contains.")]
    public class LinesOfCodeGroup : IVisitorGroup
    {
    }
}
