/*
 * Reports each type in an assembly that implements
 * Microsoft.SharePoint.Portal.SingleSignon.ISsoProvider, with one error per type. Every
 * notification is attached to the assembly, not to the type itself.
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
        CheckId = "SPC090208",
        DisplayName = "Do not implement Pluggable SSO Provider",
        Description = "The assembly should not implement Pluggable SSO Provider.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Links=new string[]{
            "Pluggable Single Sign-On Provider",
            "http://msdn.microsoft.com/en-us/library/bb862148(v=office.12).aspx"
        },
        Message = "Do not implement interface 'Microsoft.SharePoint.Portal.SingleSignon.ISsoProvider' in type '{0}'.",
        Remarks = "For customization rules it depends on the specific practices and guidelines of the target farm if the rules are valid or not. Disable the rule if it does not apply in your case.",
        Resolution = "Do not implement the interface 'Microsoft.SharePoint.Portal.SingleSignon.ISsoProvider'."
        )
    ]
    public class DoNotImplementPluggableSSOProvider : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // The interface is matched by its full name string. A matching type is reported once,
            // and an assembly with no match gets no notification.
            var types = assembly.TypesThatImplementInterface("Microsoft.SharePoint.Portal.SingleSignon.ISsoProvider");
            foreach (var type in types)
            {
                // The type's Name fills {0}, and the assembly's readable name is passed as a
                // further argument. The summary is derived from the assembly summary through the
                // type, and the suppression info is taken from the type, not from the assembly.
                var msg = string.Format(this.MessageTemplate(), type.Name, assembly.ReadableElementName);
                this.Notify<AssemblyFile>(assembly, msg, type.ImproveSummary(assembly.GetSummary()), notifications, type.GetSuppressMessageInfo());
            }
        }
    }
}
