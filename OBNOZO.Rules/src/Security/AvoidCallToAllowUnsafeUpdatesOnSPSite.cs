/*
 * Reports each setting of SPSite.AllowUnsafeUpdates in an assembly that references SharePoint. It
 * works like the SPWeb rule in this set but matches the SPSite type. Visit leaves early for
 * assemblies without the reference. It then iterates the property-setting instructions for that
 * type and property and raises one notification per instruction.
 */
using System.Diagnostics.CodeAnalysis;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Security
{
    /// <summary>
    /// Run code with AllowUnsafeUpdates set to true.
    /// </summary>
    [RuleMetadata(typeof(SecurityGroup), CheckId = "SPC020203"
        , DisplayName = "Avoid setting 'AllowUnsafeUpdates' on SPSite", Description = "The assembly should not call Microsoft.SharePoint.SPSite.AllowUnsafeUpdates to run make changes to SPSite with a lower security context. Setting this property to true opens security risks, potentially introducing cross-site scripting vulnerabilities."
        , DefaultSeverity = Severity.Error
        , Message = "Setting SPSite.AllowUnsafeUpdates to true opens security risks, potentially introducing cross-site scripting vulnerabilities. Avoid setting 'SPWeb.AllowUnsafeUpdates' in {0}. If you need to use it ensure to change the value back to false state after your operations."
        , Resolution = "Remove calls to 'Microsoft.SharePoint.SPSite.AllowUnsafeUpdates' to avoid changes with a lower security context."
        , Links = new string[] { "SPSite.AllowUnsafeUpdates property", "http://msdn.microsoft.com/en-us/library/microsoft.sharepoint.spsite.allowunsafeupdates.aspx"
            , "Jane Doe's Blog: What you need to know about AllowUnsafeUpdates", "http://janedoe.example/2008/05/16/what-you-need-to-know-about-allowunsafeupdates/" }
        , SharePointVersion = new[] { "12", "14", "15", "16" }
        )]
    public class AvoidCallToAllowUnsafeUpdatesOnSPSite : Rule<AssemblyFile>
    {
        #region IVisitor Members

        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // No SharePoint reference means there are no SPSite settings to look for, so the rule
            // returns.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // The full type name 'Microsoft.SharePoint.SPSite' selects the setter. Settings on
            // SPWeb are left to the SPWeb rule, so an assembly that sets both is reported by each
            // rule once per setting.
            foreach (var instruction in assembly.PropertySettings("Microsoft.SharePoint.SPSite", "AllowUnsafeUpdates"))
            {
                // The single template argument is the instruction's display text.
                var message = string.Format(this.MessageTemplate(), instruction.FormattedForMessage);

                // The assembly is the notification target, while summary detail and suppression
                // info are taken from the individual instruction.
                base.Notify(assembly, message, instruction.ImproveSummary(assembly.GetSummary(true)), notifications, instruction.GetSuppressMessageInfo());
            }
        }

        #endregion
    }
}
