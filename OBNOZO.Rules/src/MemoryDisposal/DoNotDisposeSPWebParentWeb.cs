/*
 * Warns about the opposite of the creation rules: code that calls Dispose on the SPWeb read from
 * SPWeb.ParentWeb. Visit skips assemblies without a SharePoint reference. It then asks
 * InternalDisposeCheck for objects from get_ParentWeb on SPWeb that receive a Dispose call, and
 * reports each one. No return-value note is added, because here the disposal itself is the
 * finding.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.MemoryDisposal
{
    /// <summary>
    /// Disposing of parent web is obsolete.
    /// </summary>
	[RuleMetadata(
		typeof(MemoryDisposalGroup),
		CheckId = "SPC110242",
		DefaultSeverity = Severity.Warning,
		SharePointVersion = new string[] { "12", "14", "15", "16" },
		DisplayName = "Do not dispose SPWeb.ParentWeb",
		Description = "An earlier version of the documentation recommended that the calling application should dispose of the SPWeb.ParentWeb. This is no longer the official guidance. The dispose cleanup is handled automatically by the SharePoint framework.",
		Message = "Do not dispose SPWeb.ParentWeb in {0}.",
	    Remarks = "Rule relates to SPDisposeCheckId 'SPDisposeCheckID_640'. To ignore this rule add the attribute '[SPDisposeCheckIgnore(SPDisposeCheckID.SPDisposeCheckID_640, \"Caller will dispose\")]' to your method.",
        Resolution = @"Do not call Dispose on SPWeb.ParentWeb. MSDN: An earlier version of this article recommended that the calling application should dispose of the SPWeb.ParentWeb. This is no longer the official guidance. The dispose cleanup is handled automatically by the SharePoint framework. See sample from MSDN: 
<strong>Good Practice</strong> 
<code>using (SPSite site = new SPSite(""http://localhost""))  
{ 
  using (SPWeb web = site.OpenWeb()) 
  { 
    SPWeb parentWeb = web.ParentWeb; //No explicit dispose required. 
  } 
} 
</code>",
        Links = new string[] { "Best Practices: Using Disposable Windows SharePoint Services Objects",
                               "http://msdn.microsoft.com/en-us/library/aa973248.aspx#sharepointobjmodel__spwebobjects",
							 "SharePoint 2007 and WSS 3.0 Dispose Patterns by Example",
							   "http://blogs.msdn.com/b/rogerla/archive/2008/02/12/sharepoint-2007-and-wss-3-0-dispose-patterns-by-example.aspx"}
		)]
    public class DoNotDisposeSPWebParentWeb : Rule<AssemblyFile>
    {
        /// <summary>
        /// Check assemblies.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="notifications">The notifications.</param>
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // The reference test runs before the scan, so an assembly without a SharePoint
            // reference gets no notifications and is not scanned.
            if (!target.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // get_ParentWeb is the name that the ParentWeb property getter has in an assembly, so
            // reading the property is what marks an object. Dispose is the call that, when found
            // on such an object, makes it a finding. The number 640 matches SPDisposeCheckID_640
            // in Remarks.
            foreach (CodeInstruction newInstructionInfo in InternalDisposeCheck.GetObjectsWhichHaveUnexpectedMethodsCalls(640, target, "Microsoft.SharePoint.SPWeb", "get_ParentWeb", "Dispose", false))
            {
                // The instruction's FormattedForMessage text goes into the template placeholder to
                // name where ParentWeb was disposed.
                string message = string.Format(this.MessageTemplate(), newInstructionInfo.FormattedForMessage);
                // Each disposed ParentWeb is reported separately, with the summary refined by the
                // instruction and its own suppression info.
                this.Notify(target, message, newInstructionInfo.ImproveSummary(target.GetSummary()),
                            notifications, newInstructionInfo.GetSuppressMessageInfo());
            }
        }

    }
}
