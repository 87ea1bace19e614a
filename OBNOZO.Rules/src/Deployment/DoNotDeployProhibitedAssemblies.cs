/*
 * Scans a solution's assemblies for names ending in "ssocli.dll" and raises one notification per
 * match. Each notification is attached to the solution but carries the suppression info of the
 * offending assembly.
 */
using System;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Deployment
{
    [RuleMetadata(
        typeof(DeploymentGroup),
        CheckId              = "SPC060103",
        DisplayName          = "Do not deploy prohibited assemblies",
        Description          = "In some case WSPBuilder includes prohibited assemblies into the package, e.g. 'ssocli.dll'.",
        DefaultSeverity      = Severity.CriticalWarning,
        SharePointVersion    = new string[] { "12", "14", "15", "16" },
        Message              = "Do not deploy prohibited assembly '{0}'.",
        Resolution           = "Remove prohibited assemblies from the solution."
        )]
    public class DoNotDeployProhibitedAssemblies : Rule<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            // EndsWith here is a case-sensitive suffix match. A path such as "bin\\ssocli.dll"
            // matches, but only with the lowercase spelling shown.
            var badAssemblies = solution.Assemblies.Enum().Where(assembly => assembly.ReadableElementName.EndsWith("ssocli.dll"));
            foreach (var ass in badAssemblies)
            {
                var msg = string.Format(this.MessageTemplate(), ass.ReadableElementName);
                // The target is the solution, while suppression is read from the assembly, so each
                // entry can be suppressed on its own.
                this.Notify(solution, msg, notifications, ass.GetSuppressMessageInfo());
            }
        }
    }
    
}
