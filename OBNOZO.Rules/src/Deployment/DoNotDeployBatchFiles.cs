/*
 * Warns about batch files bundled in a solution package. Visit selects every file of the solution
 * whose temp file name ends in .bat. It raises one warning per file, naming the file and the
 * solution.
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
          , CheckId = "SPC060111"
          , DisplayName = "Do not deploy batch files (.bat)"
          , Description = "Batch files should not be included in the WSP package."
          , Message = "Do not deploy batch file '{0}' in Solution '{1}'."
          , Resolution = "Remove batch files from the Solution."
    , DefaultSeverity = Severity.Warning
    , SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class DoNotDeployBatchFiles : Rule<SolutionDefinition>
    {
        /// <summary>
        /// Implement delegate to evaluate 
        /// </summary>
        /// <param name="solution">visited the target object</param>
        /// <param name="notifications">used to notify detection to the registered notification handler</param>
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            // Unlike the .msi and .ps1 rules, no IChildItem filter is applied, so every matching
            // file is reported.
            foreach (var child in solution.AllFiles().Where(@file => IsBatchFile(@file.GetSummary(true).TempFileName)))
            {
                string message = string.Format(this.MessageTemplate(), child.ReadableElementName, solution.ReadableElementName);
                // Suppression info comes from the solution, not from the individual file.
                this.Notify(child, message, notifications, solution.GetSuppressMessageInfo());
            }
        }

        // Case-insensitive suffix test: "install.BAT" is true, "install.bat.old" is false.
        private bool IsBatchFile(string location)
        {
            if (location.EndsWith(".bat", StringComparison.InvariantCultureIgnoreCase))
                return true;

            return false;
        }
    }
}
