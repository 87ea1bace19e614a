/*
 * Flags code in an assembly that calls the SPSite.ReadLocked setter or getter. The check only runs
 * when the assembly references SharePoint and its package targets version 15 or later. Both scans
 * use the same instruction search and the same message template, so a read and a write produce
 * warnings that look the same.
 */
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using System.Linq;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// Rule 010213
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
      CheckId = "SPC010213",
      DisplayName = "Do not set SPSite.ReadLocked property",
      Description = "Property SPSite.ReadLocked is reserved for internal and is not intended to be used directly from your code. Use the IsReadLocked property instead. ",
      DefaultSeverity = Severity.Warning,
      SharePointVersion = new string[] { "12", "14", "15", "16" },
      Message = "Do not set SPSite.ReadLocked property in {0}. Use the SPSite.IsReadLocked property instead.",
      Resolution = "Use SPSite.IsReadLocked instead (for SP2013) or use the SPSiteAdministration.ReadLocked property of the SPSiteAdministration class (for SP2010) instead . " +
                    "\r\n<strong>Bad Practice</strong> " +
                    "\r\n<code>using (SPSite site = new SPSite(\"url\")) " +
                    "\r\n{ " +
                    "\r\n  // setting a site to \"No access\" option " +
                    "\r\n  site.LockIssue = \"The site was disabled\"; " +
                    "\r\n<b>  site.ReadLocked = true; // ReadLocked is reserved for internal use \r\n</b>" +
                    "} " +
                    "\r\n</code> " +
                    "\r\n<strong>Good Practice (SP2010)</strong> " +
                    "\r\n<code>using(SPSiteAdministration siteAdministration = new SPSiteAdministration(\"siteCollectionUrl\")) " +
                    "\r\n{ " +
                    "\r\n  siteAdministration.LockIssue= \"The site was disabled\"; " +
                    "\r\n  siteAdministration.ReadLocked = true; " +
                    "\r\n} " +
                    "\r\n</code> " +
                    "\r\n<strong>Good Practice (SP2013)</strong> " +
                    "\r\n<code>using (SPSite site = new SPSite(\"url\")) " +
                    "\r\n{ " +
                    "\r\n  // setting a site to \"No access\" option " +
                    "\r\n  site.LockIssue = \"The site was disabled\"; " +
                    "\r\n<b>  site.IsReadLocked = true; " +
                    "\r\n</b>} " +
                    "\r\n</code>",
      Links = new string[] { "SPSite.ReadLocked property", 
                             "http://msdn.microsoft.com/en-us/library/microsoft.sharepoint.spsite.readlocked.aspx", 
                             "SPSite.IsReadLocked property", 
                             "http://msdn.microsoft.com/en-us/library/microsoft.sharepoint.spsite.isreadlocked.aspx" })]
    public class DoNotCallSPSiteReadLocked : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Assemblies without a SharePoint reference cannot call SPSite, so the instruction
            // scans are skipped for them.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                // no reference to SharePoint assembly
                return;
            }

            // TargetSharePointVersion is an integer major version. A package targeting 14 or 12
            // returns here with no warnings, while 15 or 16 goes on to both scans.
            if (assembly.ParentPackage.TargetSharePointVersion < 15)
            {
                // no SharePoint 2013 -> not interesting for this rule
                return;
            }
            
            // search set_ReadLocked method invokations in an assembly
            foreach (var instruction in assembly.MethodInvocationInstructions("Microsoft.SharePoint.SPSite", "set_ReadLocked").ToList())
            {
                // FormattedForMessage fills the single placeholder with the call site. The summary
                // is the assembly summary refined for this one instruction.
                var message = string.Format(this.MessageTemplate(), instruction.FormattedForMessage);
                this.Notify(assembly, message, instruction.ImproveSummary(assembly.GetSummary(true)), notifications, instruction.GetSuppressMessageInfo());
            }

            // search get_ReadLocked method invokations in an assembly
            foreach (var instruction in assembly.MethodInvocationInstructions("Microsoft.SharePoint.SPSite", "get_ReadLocked").ToList())
            {
                var message = string.Format(this.MessageTemplate(), instruction.FormattedForMessage);
                // Each read yields its own notification, so an assembly that reads the property
                // twice and sets it once gets three warnings.
                this.Notify(assembly, message, instruction.ImproveSummary(assembly.GetSummary(true)), notifications, instruction.GetSuppressMessageInfo());
            }
        }
    }
}
