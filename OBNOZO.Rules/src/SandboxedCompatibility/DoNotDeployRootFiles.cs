/*
 * Every visited RootFileReference is reported with no condition, since any root file blocks
 * sandboxed deployment. Each reference gives one notification naming its Location.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.SandboxedCompatibility
{
    /// <summary>
    ///  Search for root files which are deployed.
    /// </summary>
    [RuleMetadata(typeof(SandboxedCompatibilityGroup),
        CheckId = "SPC100301",
        DisplayName = "Do not deploy RootFiles",
        Description = "RootFiles cannot be deployed in a sandboxed solution.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Resolution = "Remove the RootFiles from the solution package. Consider deploying necessary files as Module into SharePoint (e.g. to library SiteAssets).",
        Message = "Remove RootFile '{0}' from solution.")]
    public class DoNotDeployRootFiles : Rule<RootFileReference>
    {
        public override void Visit(RootFileReference target, NotificationCollection notifications)
        {
            // Location becomes {0}. The call passes no summary, so the notification has no line
            // info, and suppression is taken from the reference itself.
            var message = string.Format(this.MessageTemplate(), target.Location);
            Notify(target, message, notifications, target.GetSuppressMessageInfo());
        }
    }
}
