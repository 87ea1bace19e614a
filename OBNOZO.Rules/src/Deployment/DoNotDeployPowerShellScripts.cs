/*
 * Warns about PowerShell scripts bundled in a solution package. Visit selects files of the
 * solution whose temp file name ends in .ps1 and skips any that are not IChildItem. It raises one
 * warning per script, naming the script and the solution.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System;
using System.Linq;


namespace OBNOZO.Rules.Deployment 
{
    /// <summary>
    /// Rule Detection and Notification
    /// </summary>
    [RuleMetadata(typeof(DeploymentGroup)
          , CheckId = "SPC060112"
          , DisplayName = "Do not deploy PowerShell scripts (.ps1)"
          , Description = "PowerShell scripts should not be included in the WSP package."
          , Message = "Do not deploy PowerShell script '{0}' in Solution '{1}'. PowerShell scripts are typically used during the deployment process and should not be deployed to SharePoint."
          , Resolution = "Remove PowerShell files from the Solution."
    , DefaultSeverity = Severity.Warning
    , SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class DoNotDeployPowerShellScripts : Rule<SolutionDefinition>
    {
        /// <summary>
        /// Implement delegate to evaluate 
        /// </summary>
        /// <param name="solution">visited the target object</param>
        /// <param name="notifications">used to notify detection to the registered notification handler</param>
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            // The extension is read from the summary's TempFileName, and the file sequence is
            // passed through Enum() before filtering.
            foreach (var child in solution.AllFiles().Enum().Where(@file => IsPSFile(@file.GetSummary(true).TempFileName)))
            {
                //Must be a child item
                if (!(child is IChildItem))
                    continue;

                string message = string.Format(this.MessageTemplate(), child.ReadableElementName, solution.ReadableElementName);
                // The file's own suppression info is used, not the solution's.
                this.Notify(child, message, notifications, (child as IChildItem).GetSuppressMessageInfo());
            }
        }

        // Case-insensitive suffix test: "deploy.PS1" is true, "deploy.ps1.bak" is false.
        private bool IsPSFile(string location)
        {
            if (location.EndsWith(".ps1", StringComparison.InvariantCultureIgnoreCase))
                return true;

            return false;
        }
    }
}
