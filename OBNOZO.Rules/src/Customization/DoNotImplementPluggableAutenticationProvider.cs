/*
 * Reports each type in an assembly that derives from System.Web.Security.MembershipProvider, with
 * one error per type. All notifications are attached to the assembly.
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
        CheckId = "SPC090207",
        DisplayName = "Do not implement Pluggable Autentication Provider",
        Description = "The assembly should not implement Pluggable Autentication Provider.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Links=new[]{
            "Pluggable Authentication Provider",
            "http://msdn.microsoft.com/en-us/library/bb802764(v=office.12).aspx"
        },
        Message = "Do not implement interface 'System.Web.Security.MembershipProvider' in type '{0}'.",
        Remarks = "For customization rules it depends on the specific practices and guidelines of the target farm if the rules are valid or not. Disable the rule if it does not apply in your case.",
        Resolution = "Do not implement the interface 'System.Web.Security.MembershipProvider'."
        )]
    public class DoNotImplementPluggableAutenticationProvider : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // The base name is matched as a full name string. Each returned type yields exactly
            // one notification, and an empty result yields none.
            var types = assembly.TypesThatDerivesFromType("System.Web.Security.MembershipProvider");
            foreach (var type in types)
            {
                // {0} gets the type's Name, and the assembly name follows as a second argument.
                // The summary and the suppression info are both taken from the type, so each
                // finding carries its own.
                var msg = string.Format(this.MessageTemplate(), type.Name, assembly.ReadableElementName);
                this.Notify<AssemblyFile>(assembly, msg, type.ImproveSummary(assembly.GetSummary()), notifications, type.GetSuppressMessageInfo());
            }
        }
    }
}
