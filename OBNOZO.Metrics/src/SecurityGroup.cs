/*
 * Declares the Security Relevant Code category; the metrics for elevated privileges,
 * impersonation, e-mail, system-account access, sign-on providers and GAC deployment pass
 * typeof(SecurityGroup) to be placed here.
 */
using OBNOZO.Sdk;
using System.ComponentModel;
using System.Reflection;

namespace OBNOZO.Metrics
{
    [Obfuscation(Exclude = true)]
    [Category("Security Relevant Code"), Description("These numbers indicate which customizations may have an impact on farm security and provide a risk for the farm.")]
    [VisitorGroupMetadata(Category = "Security Relevant Code", Description = "These numbers indicate which customizations may have an impact on farm security and provide a risk for the farm.")]
    public class SecurityGroup : IVisitorGroup
    {
    }
}
