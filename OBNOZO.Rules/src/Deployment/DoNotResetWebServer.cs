/*
 * Flags a solution whose ResetWebServer attribute is explicitly set to true. One notification per
 * solution is anchored on that attribute.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Deployment
{
    [RuleMetadata(
        typeof (DeploymentGroup),
        CheckId = "SPC060106",
        DisplayName = "Do not reset webserver",
        Description = "A solution should not reset the webserver.",
        DefaultSeverity = Severity.Information,
        SharePointVersion = new string[] {"12", "14", "15", "16"},
        Message = "Do not set 'ResetWebServer' to TRUE in solution '{0}'.",
        Resolution = "A Solution may reset the webserver during deployment on the farm. This should be avoided by setting the attribute 'ResetWebServer' to FALSE."
        )]
    public class DoNotResetWebServer : Rule<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            // Both conditions are required: an omitted attribute is never reported, even though
            // the true value is checked separately.
            if (solution.ResetWebServerSpecified && solution.ResetWebServer.IsTrue())
            {
                var msg = string.Format(this.MessageTemplate(), solution.ReadableElementName);
                // The selector points the notification at the ResetWebServer attribute.
                this.Notify(solution, msg, notifications, t => t.ResetWebServer, solution.GetSuppressMessageInfo());
            }
        }
    }
}
