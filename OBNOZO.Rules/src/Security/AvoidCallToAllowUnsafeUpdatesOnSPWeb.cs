/*
 * Reports each setting of the AllowUnsafeUpdates property on SPWeb found in an assembly that
 * references SharePoint. Visit returns early for other assemblies. It then walks the
 * property-setting instructions found for that type and property and raises one notification per
 * instruction, with the message built from the instruction's display text.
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
    [RuleMetadata(typeof(SecurityGroup), CheckId = "SPC020202"
        , DisplayName = "Avoid setting 'AllowUnsafeUpdates' on SPWeb", Description = "The assembly should not call Microsoft.SharePoint.SPWeb.AllowUnsafeUpdates to run make changes to SPWeb with a lower security context. Setting this property to true opens security risks, potentially introducing cross-site scripting vulnerabilities."
        , DefaultSeverity = Severity.Error
        , Message = "Setting SPWeb.AllowUnsafeUpdates to true opens security risks, potentially introducing cross-site scripting vulnerabilities. Avoid setting 'SPWeb.AllowUnsafeUpdates' in {0}. If you need to use it ensure to change the value back to false state after your operations."
        , Resolution = "Remove calls to 'Microsoft.SharePoint.SPWeb.AllowUnsafeUpdates' to avoid changes with a lower security context."
        , Links = new string[] { "SPWeb.AllowUnsafeUpdates property", "http://msdn.microsoft.com/en-us/library/microsoft.sharepoint.spweb.allowunsafeupdates.aspx"
            , "Jane Doe's Blog: What you need to know about AllowUnsafeUpdates", "http://janedoe.example/2008/05/16/what-you-need-to-know-about-allowunsafeupdates/" }
        , SharePointVersion = new[] { "12", "14", "15", "16" }
        )]
    public class AvoidCallToAllowUnsafeUpdatesOnSPWeb : Rule<AssemblyFile>
    {
        #region IVisitor Members

        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Without a reference to SharePoint the assembly yields no notifications and its
            // instructions are not scanned.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // The type is matched by the full name 'Microsoft.SharePoint.SPWeb'. The same property
            // on SPSite is reported by the separate SPSite rule, so one assembly can trigger both.
            foreach (var instruction in assembly.PropertySettings("Microsoft.SharePoint.SPWeb", "AllowUnsafeUpdates"))
            {
                // The template takes one argument, the instruction formatted for display.
                var message = string.Format(this.MessageTemplate(), instruction.FormattedForMessage);

                // Notifications target the assembly, while summary detail and suppression info
                // come from the instruction, so each setting is reported separately.
                base.Notify(assembly, message, instruction.ImproveSummary(assembly.GetSummary(true)), notifications, instruction.GetSuppressMessageInfo());
            }
        }

        #endregion
    }
}
