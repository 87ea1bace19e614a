/*
 * Defines the Code Languages category as an IVisitorGroup type with no members, so everything it
 * means sits in its attributes, where the category name and description are repeated in both
 * attribute forms.
 */
using OBNOZO.Sdk;
using System.ComponentModel;
using System.Reflection;

namespace OBNOZO.Metrics
{
    [Obfuscation(Exclude = true)]
    [Category("Code Languages"), Description("This summary tells which different languages are used in the code and how many lines are present. This number helps to see which knowledge a developer needs to maintain the code.")]
    [VisitorGroupMetadata(Category = "Code Languages", Description = "This summary tells which different languages are used in the code and how many lines are present. This number helps to see which knowledge a developer needs to maintain the code.")]
    public class LanguagesGroup : IVisitorGroup
    {
    }
}
