/*
 * Declares the Design rule category for solution-design warnings. It is an empty marker type
 * described entirely by its attributes.
 */
using System.ComponentModel;
using System.Reflection;
using OBNOZO.Sdk;

#pragma warning disable 1591 // This is needed because of the reflection access

namespace OBNOZO.Rules
{
    [Obfuscation(Exclude = true)]
    [Category("Design")]
    [Description("Warnings that checking proper solution design.")]
    [VisitorGroupMetadata(Category = "Design",
    Description = "Warnings that checking proper solution design.")]
    public class DesignGroup : IVisitorGroup
    {

    }
}
