/*
 * Every visited ResourceDefinition is reported without any test. Each one yields exactly one
 * notification naming its Location, which the package must drop to be sandbox-compatible.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.SandboxedCompatibility
{
    /// <summary>
    ///  Search for files which are deployed as Resources.
    /// </summary>
    [RuleMetadata(typeof(SandboxedCompatibilityGroup),
        CheckId = "SPC100501",
        DisplayName = "Do not deploy Resources",
        Description = "Resources cannot be deployed in a sandboxed solution.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15", "16"},
        Resolution = "Remove the Resource files from the solution package. Consider using feature resource files.",
        Message = "Remove Resource file '{0}' from solution.")]
    public class DoNotDeployResources : Rule<ResourceDefinition>
    {
        public override void Visit(ResourceDefinition target, NotificationCollection notifications)
        {
						// Location fills the message. No summary is passed, so there is no line
						// info, and the definition's own suppression info applies.
						var message = string.Format(this.MessageTemplate(), target.Location);
						Notify(target, message, notifications, target.GetSuppressMessageInfo());
        }
    }
}
