/*
 * Flags each assembly reference in a solution package whose deployment target is explicitly the
 * global assembly cache. The target value is consulted only when DeploymentTargetSpecified is
 * true. A reference without a stated target produces no notification.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.SandboxedCompatibility
{
    /// <summary>
    ///  Search for assemblies which are deployed to gac.
    /// </summary>
    [RuleMetadata(typeof(SandboxedCompatibilityGroup),
        CheckId = "SPC100212",
        DisplayName = "Do not deploy Assembly to GAC",
        Description = "Assemblies cannot be deployed to GAC in Sandboxed Solutions",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15", "16"},
        Resolution = "Assemblies can only be deployed to BIN. Change the deployment target of the assembly to 'WebApplication'.",
        Message = "Do not deploy Assembly '{0}' to GAC.")]
    public class DoNotDeployAssembliesToGAC : Rule<AssemblyFileReferenceWSP>
    {
        public override void Visit(AssemblyFileReferenceWSP target, NotificationCollection notifications)
        {
            // When no target was specified the rule reports nothing, whatever DeploymentTarget
            // holds.
            if (target.DeploymentTargetSpecified)
            {
                // Only GlobalAssemblyCache is reported. A WebApplication target passes.
                if (target.DeploymentTarget == SolutionDeploymentTargetType.GlobalAssemblyCache)
                {
                    var message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                    // Unlike the other sandbox rules, this call passes a selector lambda that
                    // picks the reference's Location. The message itself uses ReadableElementName.
                    Notify(target, message, notifications, t => t.Location,
                           target.GetSuppressMessageInfo());
                }
            }
        }
    }
}
