/*
 * Warns that a solution would be deployed globally when it carries none of the items that tie it
 * to a web application: safe controls on an assembly, application resource files, DWP files or
 * code access security. Each check returns as soon as one such item is found. The notification is
 * raised only when all four are absent or empty.
 */
using System;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Deployment
{
    /// <summary>
    /// SharePointVersion lists only "12" and "14", so the rule applies to those versions alone.
    /// </summary>
    [RuleMetadata(
        typeof(DeploymentGroup),
        CheckId              = "SPC060101",
        DisplayName          = "Consider the deployment of solution per web application and not globally",
        Description          = "Solution should not be deployed globally to reduce the impact of the solution for the SharePoint farm. Note: this guidance does not apply to SharePoint 2013 and further.",
        SharePointVersion    = new string[]{ "12", "14" },
        Message              = "Consider to deploy solution '{0}' per web application and not globally.",
        Resolution           = "Add either SafeControls, DWPFiles, CASPolicies or ApplicationResourceFiles to ensure that the solution is deployed to a dedicated web application.",
        DefaultSeverity      = Severity.Warning
    )]

    public class DoNotDeploySolutionGlobally : Rule<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            if (solution.Assemblies != null)
            {
                // One assembly with at least one SafeControl is enough to skip the warning.
                if (solution.Assemblies.Where(t => t.SafeControls != null && t.SafeControls.Count() > 0).Count() > 0)
                    return;
            }
            // Checks the Items count, not just whether the section exists.
            if (solution.ApplicationResourceFiles != null && solution.ApplicationResourceFiles.Items.Count() > 0)
                return;
            if (solution.DwpFiles != null && solution.DwpFiles.Count() > 0)
                return;
            if (solution.CodeAccessSecurity != null && solution.CodeAccessSecurity.Count() > 0)
                return;
            var msg = string.Format(this.MessageTemplate(), solution.ReadableElementName);
            this.Notify(solution, msg, notifications, solution.GetSuppressMessageInfo());
        }
    }

}
