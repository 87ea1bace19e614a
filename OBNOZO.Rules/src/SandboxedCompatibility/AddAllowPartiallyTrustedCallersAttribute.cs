/*
 * Reports an assembly when ContainsAttribute does not find AllowPartiallyTrustedCallersAttribute
 * on it. Unlike the assembly rules for SharePoint 2010, there is no check for a SharePoint
 * reference first. Every visited assembly is examined, and each one lacking the attribute gets one
 * notification.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.SandboxedCompatibility
{
    /// <summary>
    ///  Search for assemblies which do not contain the 'AllowPartiallyTrustedCallers' attribute.
    /// </summary>
    [RuleMetadata(typeof(SandboxedCompatibilityGroup),
        CheckId = "SPC100201",
        DisplayName = "Add attribute 'AllowPartiallyTrustedCallers'",
        Description =
            "Code in the sandboxed worker process can call only assemblies that have the AllowPartiallyTrustedCallersAttribute.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "12", "14", "15", "16"},
        Links = new[] { "Best Practices for Developing Sandboxed Solutions in SharePoint 2010", "http://msdn.microsoft.com/en-us/library/gg615455.aspx" },
        Resolution = "Add an attribute of type 'System.Security.AllowPartiallyTrustedCallersAttribute' to the assembly.\n\nAdd the following code to the Assembly.cs\n\n[assembly: AssemblyVersion(\"1.0.0.0\")]\n\n// The AllowPartiallyTrustedCallersAttribute requires the assembly to be signed with a strong name key. \n[assembly:AllowPartiallyTrustedCallers]",
        Message = "Assembly '{0}' should contain 'AllowPartiallyTrustedCallers' attribute.")]
    public class AddAllowPartiallyTrustedCallersAttribute : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // The attribute is looked up by its fully qualified type name. A notification is
            // raised only when it is absent, and nothing happens when it is present.
            if (!target.ContainsAttribute("System.Security.AllowPartiallyTrustedCallersAttribute"))
            {
                // The assembly's readable name fills {0}. The notification has no summary and uses
                // the assembly's suppression info.
                var message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
