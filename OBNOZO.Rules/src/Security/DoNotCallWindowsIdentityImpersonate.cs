/*
 * Flags each call to System.Security.Principal.WindowsIdentity.Impersonate in assemblies that
 * reference SharePoint. It raises one notification per call site, with the message built from the
 * calling instruction.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Security
{
    /// <summary>
    /// Checks for call of WindowsIdentity.Impersonate.
    /// </summary>
    [RuleMetadata(typeof(SecurityGroup), CheckId = "SPC020204"
        , DisplayName = "Do not call 'WindowsIdentity.Impersonate'"
        , Description = "The assembly should not call WindowsIdentity.Impersonate() to run code with higher permissions."
        , DefaultSeverity = Severity.Error
        , Message = "Do not call 'WindowsIdentity.Impersonate()' in {0}."
        , Resolution = "Avoid calls to 'WindowsIdentity.Impersonate()'. Retrieving higher permissions through impersonation to run code should be avoided."
        , SharePointVersion = new[] { "12", "14", "15", "16" }
        )]
    public class DoNotCallWindowsIdentityImpersonate : Rule<AssemblyFile>
    {
        #region IVisitor Members

        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Assemblies without a SharePoint reference end the visit before any instructions are
            // scanned.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // ToList gathers all matching instructions before the first notification is raised.
            foreach (var instruction in assembly.MethodInvocationInstructions("System.Security.Principal.WindowsIdentity", "Impersonate").ToList())
            {
                var message = string.Format(this.MessageTemplate(), instruction.FormattedForMessage);

                // The assembly stays the notification target, while the location summary and
                // suppression info come from the instruction.
                base.Notify(assembly, message, instruction.ImproveSummary(assembly.GetSummary(true)), notifications, instruction.GetSuppressMessageInfo());
            }
        }

        #endregion
    }
}
