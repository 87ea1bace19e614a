/*
 * Reports each type in an assembly that implements System.Web.IHttpModule, with one error per
 * type, attached to the assembly. Only the implementation is detected, so a module that is never
 * registered is still reported.
 */
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Customization
{
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk;

    /// <summary>
    /// Rule implementation.
    /// </summary>
    [RuleMetadata(
        typeof(CustomizationPolicyGroup),
        CheckId = "SPC090203",
        DisplayName = "Do not implement IHttpModule",
        Description = "The assembly should not implement the interface IHttpModule.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not implement interface 'System.Web.IHttpModule' in type '{0}'.",
        Resolution = "Do not implement the interface 'System.Web.IHttpModule'.",
        Remarks = "The rule can only check for types that implement interface IHttpModule. It cannot check if the HttpModule is registered in web.config. This can lead to fals positive results.Note: For customization rules it depends on the specific practices and guidelines of the target farm if the rules are valid or not. Disable the rule if it does not apply in your case."
        )]
    public class DoNotImplementIHttpModule : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // The interface is matched by its full name string. Each returned type gives one
            // notification, and an empty result gives none.
            var types = assembly.TypesThatImplementInterface("System.Web.IHttpModule");
            foreach (var type in types)
            {
                // The type's Name fills {0}. The summary and the suppression info come from that
                // type, not from the assembly.
                var msg = string.Format(this.MessageTemplate(), type.Name, assembly.ReadableElementName);
                this.Notify<AssemblyFile>(assembly, msg, type.ImproveSummary(assembly.GetSummary()), notifications, type.GetSuppressMessageInfo());
            }
        }
    }
}
