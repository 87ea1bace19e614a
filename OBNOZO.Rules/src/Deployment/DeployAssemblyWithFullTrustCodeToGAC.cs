/*
 * Declares a deployment rule for assemblies in a solution package, with check ID SPC060201,
 * critical-warning severity and a message that names the assembly, for every platform version
 * listed. Visit receives each assembly reference of the package together with the collection that
 * findings are added to.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Deployment
{
    /// <summary>
    /// Checks, if a WSP contains assemblies which need to run in full trust
    /// and deploys them to the GAC.
    /// </summary>
    [RuleMetadata(typeof(DeploymentGroup),
        CheckId = "SPC060201",
        DisplayName = "Deploy Assembly which must run in full trust to GAC ",
        Description = "The Assembly must be deployed to global assembly cache because it contains code which must be run in full trust or must be avaible to other components or services. ",
        DefaultSeverity = Severity.CriticalWarning,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not deploy Assembly '{0}' to GAC.",
        Resolution = "Assembly which contains feature receiver or any other code which needs to run under full trust to GAC."
        )]
    public class DeployAssemblyWithFullTrustCodeToGAC : Rule<AssemblyFileReferenceWSP>
    {
        public override void Visit(AssemblyFileReferenceWSP assembly, NotificationCollection notifications)
        {
        }
    }
}
