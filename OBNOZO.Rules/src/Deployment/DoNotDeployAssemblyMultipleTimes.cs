/*
 * Reports a GAC-targeted assembly whose readable name also appears in another solution anywhere in
 * the analysed application. Every solution's assemblies are gathered into one sequence, and those
 * sharing this assembly's name under a different parent are treated as duplicates. One
 * notification is raised per duplicate found.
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
        CheckId              = "SPC060205",
        DisplayName          = "Do not deploy assembly multiple times",
        Description          = "In some case the same assembly is included in several WSP packages of the same solution. This can occur if Visual Studio or WSPBuilder includes the files automatically into the WSP package.",
        DefaultSeverity      = Severity.CriticalWarning,
        SharePointVersion    = new string[]{ "12", "14", "15", "16" },
        Message              = "Do not deploy assembly '{0}' multiple times. The assembly is also deployed in solution '{1}'.",
        Resolution           = "The assembly should not be deployed multiple times.",
        Remarks              = "The rule only checks assemblies with DeploymentTarget='GlobalAssemblyCache'. Assemblies with DeploymentTarget='WebApplication' could be intentionally deployed multiple times to different web applications."
        ) ]
    public class DoNotDeployAssemblyMultipleTimes : Rule<AssemblyFileReferenceWSP>
    {
        public override void Visit(AssemblyFileReferenceWSP assembly, NotificationCollection notifications)
        {
            // Only the visited assembly's own target is tested. Copies in other solutions are
            // counted whatever their DeploymentTarget is.
            if (assembly.DeploymentTarget == SolutionDeploymentTargetType.GlobalAssemblyCache)
            {
                // same assembly is already included in other solution packages
                var solutions = assembly.ParentApplication.ChildsOfType<SolutionDefinition>()
                    .SelectMany(solution => solution.Assemblies.Enum());
                // Excluding matches with the same Parent drops the assembly itself and any
                // same-named entry in its own solution. For example, if A.dll sits in S1, S2 and
                // S3, visiting S1's copy yields two matches, one naming S2 and one naming S3.
                var dupes = solutions.Where(assmbly => assmbly.ReadableElementName == assembly.ReadableElementName && assmbly.Parent != assembly.Parent);
                // Because each copy is visited too, S2's and S3's copies produce their own
                // notifications as well.
                foreach (var ass in dupes)
                {
                    var msg = string.Format(this.MessageTemplate(), assembly.ReadableElementName, ass.Parent.ReadableElementName);
                    // The selector anchors each notification on the DeploymentTarget attribute.
                    this.Notify(assembly, msg, notifications, x => x.DeploymentTarget, assembly.GetSuppressMessageInfo());
                }
            }
        }
    }
}
