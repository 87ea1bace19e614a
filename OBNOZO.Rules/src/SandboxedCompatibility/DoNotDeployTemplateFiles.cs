/*
 * Every visited TemplateFileReference is reported unconditionally, because template files cannot
 * go into a sandboxed solution. One notification per reference names its Location.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.SandboxedCompatibility
{
    /// <summary>
    ///  Search for template files which are deployed.
    /// </summary>
    [RuleMetadata(typeof(SandboxedCompatibilityGroup),
        CheckId = "SPC100401",
        DisplayName = "Do not deploy TemplateFiles",
        Description = "TemplateFiles cannot be deployed in a sandboxed solution.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Resolution = "Remove the TemplateFiles from the solution package. Consider deploying necessary files as Module into SharePoint (e.g. to library SiteAssets).",
        Message = "Remove TemplateFile '{0}' from solution.")]
    public class DoNotDeployTemplateFiles : Rule<TemplateFileReference>
    {
        public override void Visit(TemplateFileReference target, NotificationCollection notifications)
        {
            // Location becomes {0}. The notification is located at the reference without line
            // info, and the reference's suppression info decides whether it is silenced.
            var message = string.Format(this.MessageTemplate(), target.Location);
            Notify(target, message, notifications, target.GetSuppressMessageInfo());
        }
    }
}
