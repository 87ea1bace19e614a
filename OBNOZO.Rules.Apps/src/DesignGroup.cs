/*
 * Empty marker type that carries only the name and description of the Design rule category for the
 * visitor-group metadata.
 */
using System.Reflection;

namespace OBNOZO.Rules.Apps
{
    [Obfuscation(Exclude = true)]
    [System.ComponentModel.Category("Design")]
    [System.ComponentModel.Description("Warnings that checking proper solution design.")]
    [OBNOZO.Sdk.VisitorGroupMetadata(Category = "Design", Description = "Warnings that checking proper solution design.")]
    public class DesignGroup : OBNOZO.Sdk.IVisitorGroup
    {
    }
}
