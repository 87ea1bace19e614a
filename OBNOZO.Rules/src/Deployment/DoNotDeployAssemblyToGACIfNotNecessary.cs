/*
 * Flags assembly references in a solution package that target the global assembly cache when the
 * assembly behind them does not need it. Visit checks the deployment target, takes the first
 * AssemblyFile model attached to the reference, and returns early if that model says it must go to
 * the GAC. Otherwise it records one notification, named by the reference, that points at its
 * DeploymentTarget attribute. The metadata limits the rule to version 12.
 */
using System;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Deployment
{
    /// <summary>
    /// Checks if an assembly must be deployed to the GAC and
    /// checks if the assembly project requires that feature
    /// (e.g. feature receiver or workflows to the GAC).
    /// </summary>
    [RuleMetadata(typeof(DeploymentGroup),
        CheckId = "SPC060202",
       DisplayName = "Avoid deployment of Assembly to GAC if it is not necessary",
       Description = "Assemblies should only be deployed to global assembly cache (GAC) if they contain e.g. feature receivers, event receivers, timer jobs or workflows. Consider the deployment to WebApplication.",
       DefaultSeverity = Severity.Warning,
       SharePointVersion = new[] { "12" }, /// Ignore for other versions.
       Message = "Consider deployment of Assembly '{0}' to WebApplication BIN.",
       Resolution = "Change DeploymentTarget in manifest.xml for the assembly to 'WebApplication'.")]
    public class DoNotDeployAssemblyToGACIfNotNecessary : Rule<AssemblyFileReferenceWSP>
    {
        public override void Visit(AssemblyFileReferenceWSP assembly, NotificationCollection notifications)
        {
            // Only the GAC target is examined, so assemblies deployed to a web application's bin
            // are never reported.
            if (assembly.DeploymentTarget.Equals(SolutionDeploymentTargetType.GlobalAssemblyCache))
            {
                // Only the first AssemblyFile model is used. A reference without one produces no
                // finding, because nothing is known about its code.
                var defAssembly = assembly.Models.OfType<AssemblyFile>().FirstOrDefault();
                if (defAssembly != null)
                {
                    // When MustDeployedToGAC returns true, the GAC target is accepted and nothing
                    // is reported.
                    if (defAssembly.MustDeployedToGAC())
                    {
                        return;
                    }

                    var message = string.Format(this.MessageTemplate(), assembly.ReadableElementName);
                    // The selector points the notification at the DeploymentTarget attribute.
                    // Suppression info is read from the assembly model rather than the reference,
                    // so a suppression on the assembly's code also applies here.
                    this.Notify(assembly, message, notifications, t => t.DeploymentTarget, defAssembly.GetSuppressMessageInfo());
                }
            }
        }
    }
}
