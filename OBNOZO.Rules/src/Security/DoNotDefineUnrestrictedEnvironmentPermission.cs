/*
 * Reports permission set definitions that grant EnvironmentPermission with Unrestricted set to
 * true, with critical-error severity by default. Visit loops over the definition's permission
 * sets. It notifies once per set in which both an Unrestricted=true permission and the
 * EnvironmentPermission class are found, naming the definition in the message. The structure
 * matches the SmtpPermission rule; only the class searched for and the severity differ.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Rules.Security
{
    /// <summary>
    /// Checks whether the EnvironmentPermission is defined for a code group..
    /// </summary>
    [RuleMetadata(typeof(SecurityGroup), CheckId = "SPC020614"
        , DisplayName = "Do not define 'EnvironmentPermission' with 'Unrestricted=true'"
        , Description = "The CAS Policy for System.Security.Permissions.EnvironmentPermission with setting 'Unrestricted=true' is not allowed."
        , DefaultSeverity = Severity.CriticalError, Message = "Do not use 'Unrestricted=true' for System.Security.Permissions.EnvironmentPermission in permission set '{0}'."
        , Resolution = "Remove permission 'EnvironmentPermission' with setting 'Unrestricted=true'."
            + " \r\n<strong>Bad Practice</strong>"
            + " \r\n<code>" + @"<Solution xmlns=""http://schemas.microsoft.com/sharepoint/"">"
            + " \r\n  <CodeAccessSecurity>"
            + " \r\n    <PolicyItem>"
            + " \r\n      <PermissionSet class=\"NamedPermissionSet\" version=\"1\">"
            + " \r\n      ... \r\n        "
            + @"<b><IPermission class=""System.Security.Permissions.EnvironmentPermission, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"" version=""1"" Unrestricted=""True"" /></b>"
            + " \r\n      ..."
            + " \r\n      </PermissionSet>"
            + " \r\n    <PolicyItem>"
            + " \r\n  <CodeAccessSecurity>"
            + " \r\n</Solution></code"
        + " \r\n\n<strong>Good Practice</strong>"
            + " \r\n<code>" + @"<PermissionSet class=""NamedPermissionSet"" version=""1"">"
            + " \r\n... \r\n"
            + @"  <IPermission class=""EnvironmentPermission"" version=""1"" Flags=""TEMP; TMP;USERNAME;OS;COMPUTERNAME"" />"
            + " \r\n..."
            + " \r\n</PermissionSet></code>"
            + " \r\n"
        , Links = new string[] { "EnvironmentPermission Class", "http://msdn2.microsoft.com/EN-US/library/eh3hcfha", "Using Code Access Security with ASP.NET", "http://msdn.microsoft.com/en-us/library/aa302425.aspx" }
        , SharePointVersion = new[] { "12", "14", "15", "16" }
        )]
    public class DoNotDefineUnrestrictedEnvironmentPermission : Rule<PermissionSetDefinition>
    {
        #region IVisitor Members

        public override void Visit(PermissionSetDefinition target, NotificationCollection notifications)
        {
            // Each matching set produces its own notification, all against the same definition and
            // with the same text.
            foreach (var permissionSet in target.PermissionSets)
            {
                // The class is given by its short name 'EnvironmentPermission', where the
                // SmtpPermission rule passes the namespace-qualified name. The Unrestricted test
                // runs first, and the class test runs only if it succeeds.
                if (permissionSet.ContainsPermission("Unrestricted", "true") && permissionSet.ContainsClass("EnvironmentPermission"))
                {
                    // The readable name of the definition fills {0}; the individual set is not
                    // named.
                    var message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                    // The notification target and the suppression info both come from the
                    // definition rather than the matching set.
                    base.Notify(target, message, notifications, target.GetSuppressMessageInfo());
                }
            }
        }

        #endregion
    }
}
