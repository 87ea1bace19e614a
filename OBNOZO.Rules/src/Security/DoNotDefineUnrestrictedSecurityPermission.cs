/*
 * Flags a permission set definition when any of its permission sets holds a SecurityPermission
 * granted with Unrestricted set to true. The rule framework calls Visit once per
 * PermissionSetDefinition. Visit loops over the contained permission sets and adds one
 * notification per matching set to the shared collection, using the rule's message template and
 * the definition's suppression info.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Security
{
    [RuleMetadata(typeof(SecurityGroup), CheckId = "SPC020613", DisplayName = "Do not define 'SecurityPermission' with 'Unrestricted=true'", 
        Description = "The CAS Policy for System.Security.Permissions.SecurityPermission with setting 'Unrestricted=true' is not allowed.",
        DefaultSeverity = Severity.Critical, SharePointVersion = new[] {"12", "14", "15", "16" },
        Message = "Do not use 'Unrestricted=true' for System.Security.Permissions.SecurityPermission in permission set '{0}'.",
        Resolution = "Remove permission 'SecurityPermission' with setting 'Unrestricted=true' or change to 'Flags=Execution'. \r\n" +
            "<strong>Bad Practice</strong> \r\n<code><Solution xmlns=\"http://schemas.microsoft.com/sharepoint/\"> \r\n  <CodeAccessSecurity> \r\n    <PolicyItem> \r\n      <PermissionSet class=\"NamedPermissionSet\" version=\"1\"> \r\n      ... \r\n        <b><IPermission class=\"System.Security.Permissions.SecurityPermission, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089\" version=\"1\" Unrestricted=\"True\" /></b> \r\n      ... \r\n      </PermissionSet> \r\n    <PolicyItem> \r\n  <CodeAccessSecurity> \r\n</Solution></code \r\n" +
            "\n<strong>Good Practice</strong> \r\n<code><PermissionSet class=\"NamedPermissionSet\" version=\"1\"> \r\n... \r\n  <IPermission class=\"SecurityPermission\" version=\"1\" Flags=\"Execution\" /> \r\n... \r\n</PermissionSet></code> \r\n",
        Links = new[]
            {
                "Using Code Access Security with ASP.NET", "http://msdn.microsoft.com/en-us/library/aa302425.aspx"
            }
        )]
    public class
        DoNotDefineUnrestrictedSecurityPermission : Rule<Sdk.Model.PermissionSetDefinition>
    {
        public override void Visit(Sdk.Model.PermissionSetDefinition target, NotificationCollection notifications)
        {
            // An empty PermissionSets collection produces no notifications.
            foreach (var pset in target.PermissionSets)
            {
                // Both tests must hold for the same set, so a set lacking either the
                // SecurityPermission class or an Unrestricted=true permission is skipped.
                if (pset.ContainsPermission("Unrestricted", "true") && pset.ContainsClass("System.Security.Permissions.SecurityPermission"))
                {
                    // The message names the definition, not the individual set. Two matching sets
                    // inside one definition therefore yield two notifications with the same text.
                    var message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                    Notify(target, message, notifications,
                        target.GetSuppressMessageInfo());
                }

            }
        }
    }
}
