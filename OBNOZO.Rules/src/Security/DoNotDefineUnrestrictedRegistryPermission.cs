/*
 * Flags a permission set definition when one of its sets grants RegistryPermission with
 * Unrestricted set to true. For every set in the definition, Visit requires both the
 * Unrestricted=true permission and the RegistryPermission class. It then adds a notification
 * located at the definition, formatted with its readable name and carrying its suppression info.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Security
{
    [RuleMetadata(typeof(SecurityGroup), CheckId = "SPC020612", DisplayName = "Do not define 'RegistryPermission' with 'Unrestricted=true'",
        Description = "The CAS Policy for System.Security.Permissions.RegistryPermission with setting 'Unrestricted=true' is not allowed.",
        DefaultSeverity = Severity.Critical, SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not use 'Unrestricted=true' for System.Security.Permissions.RegistryPermission in permission set '{0}'.",
        Resolution = "Remove permission 'RegistryPermission' with setting 'Unrestricted=true' or remove permission completely. \r\n" + "<strong>Bad Practice</strong> \r\n<code><Solution xmlns=\"http://schemas.microsoft.com/sharepoint/\"> \r\n  <CodeAccessSecurity> \r\n    <PolicyItem> \r\n      <PermissionSet class=\"NamedPermissionSet\" version=\"1\"> \r\n      ... \r\n        <b><IPermission class=\"System.Security.Permissions.RegistryPermission, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089\" version=\"1\" Unrestricted=\"True\" /></b> \r\n      ... \r\n      </PermissionSet> \r\n    <PolicyItem> \r\n  <CodeAccessSecurity> \r\n</Solution></code>",
        Links = new[]
            {
                "RegistryPermission Class", "http://msdn.microsoft.com/en-us/library/system.security.permissions.registrypermission.aspx", "Using Code Access Security with ASP.NET", "http://msdn.microsoft.com/en-us/library/aa302425.aspx"
            }
        )]
    public class DoNotDefineUnrestrictedRegistryPermission : Rule<PermissionSetDefinition>
    {
        // Called once per PermissionSetDefinition; no permission sets means no notifications.
        public override void Visit(PermissionSetDefinition target, NotificationCollection notifications)
        {
            foreach (var pset in target.PermissionSets)
            {
                // The two checks are separate calls on the same set, so a set missing the
                // RegistryPermission class is passed over even if it holds Unrestricted=true for
                // another class.
                if (pset.ContainsPermission("Unrestricted", "true") && pset.ContainsClass("System.Security.Permissions.RegistryPermission"))
                {
                    var message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                    // There is one notification per matching set, so two matching sets in one
                    // definition give two notifications with the same message.
                    Notify(target, message, notifications,
                        target.GetSuppressMessageInfo()
                            );
                }

            }
        }
    }
}
