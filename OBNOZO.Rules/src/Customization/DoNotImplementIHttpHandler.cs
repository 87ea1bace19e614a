/*
 * Reports each type in an assembly that implements System.Web.IHttpHandler, with one error per
 * type, attached to the assembly. Only the implementation is detected, so a handler that is never
 * registered is still reported.
 */
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Customization
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;

    /// <summary>
    /// Rule implementation.
    /// </summary>
    [RuleMetadata(
        typeof(CustomizationPolicyGroup),
        CheckId = "SPC090202",
        DisplayName = "Do not implement IHttpHandler",
        Description = "The assembly should not implement the interface IHttpHandler.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not implement interface 'System.Web.IHttpHandler' in type '{0}'.",
        Resolution = "Do not implement the interface 'System.Web.IHttpHandler'.",
        Remarks = "The rule can only check for types that implement interface IHttpHandler. It cannot check if the HttpHandler is registered in web.config. This can lead to fals positive results. Note: For customization rules it depends on the specific practices and guidelines of the target farm if the rules are valid or not. Disable the rule if it does not apply in your case."
        )]
    public class DoNotImplementIHttpHandler : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // The interface is matched by its full name string. Each returned type yields one
            // notification, and none are raised when the result is empty.
            var types = assembly.TypesThatImplementInterface("System.Web.IHttpHandler");
            foreach (var type in types)
            {
                // The type's Name fills {0}. The summary and the suppression info come from that
                // type, so each handler type is its own finding.
                var msg = string.Format(this.MessageTemplate(), type.Name, assembly.ReadableElementName);
                this.Notify<AssemblyFile>(assembly, msg, type.ImproveSummary(assembly.GetSummary()), notifications, type.GetSuppressMessageInfo());
            }
        }
    }
}
