/*
 * Flags a permission set definition when one of its permission sets grants FileIOPermission with
 * Unrestricted set to true. Visit walks every set in the definition and requires both the
 * Unrestricted=true permission and the FileIOPermission class in that same set. It adds one
 * notification per matching set through the rule's message template and the definition's
 * suppression info.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Security
{
    [RuleMetadata(typeof(SecurityGroup), CheckId = "SPC020611", DisplayName = "Do not define 'FileIOPermission' with 'Unrestricted=true'",
        Description = "The CAS Policy for System.Security.Permissions.FileIOPermission with setting 'Unrestricted=true' is not allowed. This means read and write permission to all locations on the SharePoint system. Limit the permission to certain folders, e.g. TEMP.",
        DefaultSeverity = Severity.Critical, SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not use 'Unrestricted=true' for System.Security.Permissions.FileIOPermission in permission set '{0}'.",
        Resolution = "Remove permission 'FileIOPermission' with setting 'Unrestricted=true'. \r\n" + "<strong>Bad Practice</strong> \r\n<code><Solution xmlns=\"http://schemas.microsoft.com/sharepoint/\"> \r\n  <CodeAccessSecurity> \r\n    <PolicyItem> \r\n      <PermissionSet class=\"NamedPermissionSet\" version=\"1\"> \r\n      ... \r\n        <b><IPermission class=\"System.Security.Permissions.FileIOPermission, mscorlib, Version=2.0.0.0, Culture=Neutral, PublicKeyToken=b77a5c561934e089\" version=\"1\" Unrestricted=\"True\" /></b> \r\n      ... \r\n      </PermissionSet> \r\n    <PolicyItem> \r\n  <CodeAccessSecurity> \r\n</Solution></code>",
        Links = new[]
            {
                "FileIOPermission Class", "http://msdn.microsoft.com/EN-US/library/6485ct6t", "Using Code Access Security with ASP.NET", "http://msdn.microsoft.com/en-us/library/aa302425.aspx"
            }
        )]
    public class DoNotDefineUnrestrictedFileIOPermission : Rule<PermissionSetDefinition>
    {
        // Runs once per PermissionSetDefinition found; a definition with no permission sets
        // produces nothing.
        public override void Visit(PermissionSetDefinition target, NotificationCollection notifications)
        {
            foreach (var pset in target.PermissionSets)
            {
                if (pset.ContainsPermission("Unrestricted", "true") && pset.ContainsClass("System.Security.Permissions.FileIOPermission"))
                {
                    // Only the definition's readable name fills the template, so several matching
                    // sets in one definition produce several identical messages. For example, two
                    // matching sets give two notifications, both naming the same definition.
                    var message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                    Notify(target, message, notifications,
                        target.GetSuppressMessageInfo()
                            );
                }

            }
        }
    }
}
