/*
 * Describes the Impacting Farm Stability category; like the other groups it is an empty class, so
 * its meaning lies entirely in its two attribute sets.
 */
using OBNOZO.Sdk;
using System.ComponentModel;
using System.Reflection;

namespace OBNOZO.Metrics
{
    [Obfuscation(Exclude = true)]
    [Category("Impacting Farm Stability"), Description("These numbers indicate how large they impact the stability of the farm.")]
    [VisitorGroupMetadata(Category = "Impacting Farm Stability", Description = "These numbers indicate how large they impact the stability of the farm.")]
    public class FarmStabilityGroup : IVisitorGroup
    {
    }
}
