/*
 * Warns about installer files bundled in a solution package. Visit walks every file of the
 * solution and keeps those whose temp file name ends in .msi. It notifies each one that is an
 * IChildItem, naming both the file and the solution.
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
          , CheckId = "SPC060113"
          , DisplayName = "Do not deploy setups (.msi)"
          , Description = "Setups like .msi files should not be included in the WSP package."
          , Message = "Do not deploy setup file '{0}' in Solution '{1}'. Setup files are typically executed during the deployment process and should not be deployed to SharePoint."
          , Resolution = "Remove setup files from the Solution."
    , DefaultSeverity = Severity.Warning
    , SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class DoNotDeployMSIFiles : Rule<SolutionDefinition>
    {
        /// <summary>
        /// Implement delegate to evaluate 
        /// </summary>
        /// <param name="solution">visited the target object</param>
        /// <param name="notifications">used to notify detection to the registered notification handler</param>
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            // The extension is read from the summary's TempFileName, not from ReadableElementName.
            foreach (var child in solution.AllFiles().Where(@file => IsMSIFile(@file.GetSummary(true).TempFileName)))
            {
                //Must be a child item
                if (!(child is IChildItem))
                    continue;

                string message = string.Format(this.MessageTemplate(), child.ReadableElementName, solution.ReadableElementName);
                // The cast cannot yield null here because non-IChildItem files were skipped above;
                // suppression info comes from the file, not the solution.
                this.Notify(child, message, notifications, (child as IChildItem).GetSuppressMessageInfo());
            }
        }

        // Case-insensitive suffix test: "Setup.MSI" returns true, "setup.msi.txt" returns false.
        private bool IsMSIFile(string location)
        {
            if (location.EndsWith(".msi", StringComparison.InvariantCultureIgnoreCase))
                return true;

            return false;
        }
    }
}
