/*
 * Reports permission set definitions that grant System.Net.Mail.SmtpPermission with Unrestricted
 * set to true. Visit walks each permission set of the definition. When a set contains both an
 * Unrestricted=true permission and the SmtpPermission class, it raises a notification against the
 * definition using its readable name. No SharePoint reference check applies, since the input is a
 * permission set definition rather than an assembly.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Rules.Security
{
    /// <summary>
    /// Checks whether the SmtpPermission is defined with 'Unrestricted=true' in a permission set.
    /// </summary>
    [RuleMetadata(typeof(SecurityGroup), CheckId = "SPC020615"
        , DisplayName = "Do not define 'SmtpPermission' with 'Unrestricted=true'"
        , Description = "The CAS Policy for System.Net.Mail.SmtpPermission with setting 'Unrestricted=true' is not allowed."
        , DefaultSeverity = Severity.Error, Message = "Do not use 'Unrestricted=true' for System.Net.Mail.SmtpPermission in permission set '{0}'."
        , Resolution = "Remove permission 'SmtpPermission' with setting 'Unrestricted=true' or remove permission completely."
            + " \r\n<strong>Bad Practice</strong>"
            + " \r\n<code>" + @"<Solution xmlns=""http://schemas.microsoft.com/sharepoint/"">"
            + " \r\n  <CodeAccessSecurity>"
            + " \r\n    <PolicyItem>"
            + " \r\n      <PermissionSet class=\"NamedPermissionSet\" version=\"1\">"
            + " \r\n      ... \r\n        "
            + @"<b><IPermission class=""System.Net.Mail.SmtpPermission, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"" version=""1"" Unrestricted=""True"" /></b>"
            + " \r\n      ..."
            + " \r\n      </PermissionSet>"
            + " \r\n    <PolicyItem>"
            + " \r\n  <CodeAccessSecurity>"
            + " \r\n</Solution></code>"
        , Links = new string[] { "Using Code Access Security with ASP.NET", "http://msdn.microsoft.com/en-us/library/aa302425.aspx" }
        , SharePointVersion = new[] { "12", "14", "15", "16" }
        )]
    public class DoNotDefineUnrestrictedSMTPPermission : Rule<PermissionSetDefinition>
    {
        #region IVisitor Members

        public override void Visit(PermissionSetDefinition target, NotificationCollection notifications)
        {
            // A definition may hold several sets. Each matching set adds a notification, so two
            // matching sets give two identical messages for the same definition.
            foreach (var permissionSet in target.PermissionSets)
            {
                // Both tests are made on the same set, and because of the && the class lookup runs
                // only when an Unrestricted=true permission is present.
                if (permissionSet.ContainsPermission("Unrestricted", "true") && permissionSet.ContainsClass("System.Net.Mail.SmtpPermission"))
                {
                    // {0} is the definition's readable name, not the name of the individual set.
                    var message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                    // Suppression info is taken from the definition, not from the individual set.
                    base.Notify(target, message, notifications, target.GetSuppressMessageInfo());
                }
            }
        }

        #endregion
    }
}
