/*
 * Warns when code calls Dispose on the SPWeb obtained from SPSite.RootWeb. After the SharePoint
 * reference test, Visit asks InternalDisposeCheck for objects read through get_RootWeb on SPSite
 * that then receive Dispose, and reports each one. The structure mirrors the ParentWeb rule; only
 * the type, the getter and the ID 655 differ. No return-value note is added, since the disposal
 * itself is what is reported.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.MemoryDisposal
{
    /// <summary>
    /// Disposing of root web is obsolete.
    /// </summary>
	[RuleMetadata(
		typeof(MemoryDisposalGroup),
		CheckId = "SPC110241",
		DefaultSeverity = Severity.Warning,
		SharePointVersion = new string[] { "12", "14", "15", "16" },
		DisplayName = "Do not dispose SPSite.RootWeb",
		Description = "An earlier version of the documentation indicated that the calling application should dispose of the SPSite.RootWeb property just before disposing of the SPSite object that is using it. This is no longer the official guidance. The dispose cleanup is handled automatically by the SharePoint framework.",
		Message = "Do not dispose SPSite.RootWeb in {0}.",
	    Remarks = "Rule relates to SPDisposeCheckId 'SPDisposeCheckID_655'. To ignore this rule add the attribute '[SPDisposeCheckIgnore(SPDisposeCheckID.SPDisposeCheckID_655, \"Caller will dispose\")]' to your method.",
        Resolution = @"Do not call Dispose on SPSite.RootWeb. MSDN: An earlier version indicated that the calling application should dispose of the SPSite.RootWeb property just before disposing of the SPSite object that is using it. This is no longer the official guidance. The dispose cleanup is handled automatically by the SharePoint framework. Additionally, SPSite properties LockIssue, Owner, and SecondaryContact used the RootWeb property internally. Given the updated guidance for RootWeb, it is no longer advisable to call the Dispose method on the SPSite.RootWeb property whenever any of these properties are used.",
        Links = new string[] { "Best Practices: Using Disposable Windows SharePoint Services Objects",
                               "http://msdn.microsoft.com/en-us/library/aa973248.aspx#sharepointobjmodel__spsiterootweb",
							 "SharePoint 2007 and WSS 3.0 Dispose Patterns by Example",
							   "http://blogs.msdn.com/b/rogerla/archive/2008/02/12/sharepoint-2007-and-wss-3-0-dispose-patterns-by-example.aspx"}
		)]
    public class DoNotDisposeSPSiteRootWeb : Rule<AssemblyFile>
    {
        /// <summary>
        /// Check assemblies.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="notifications">The notifications.</param>
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // An assembly without a SharePoint reference is left before scanning, so it never gets
            // a notification from this rule.
            if (!target.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // get_RootWeb is the name of the RootWeb property getter in an assembly, so any read
            // of RootWeb on an SPSite marks the object. A later Dispose on it is the unexpected
            // call being looked for. The number 655 matches SPDisposeCheckID_655 in Remarks.
            foreach (CodeInstruction newInstructionInfo in InternalDisposeCheck.GetObjectsWhichHaveUnexpectedMethodsCalls(655, target, "Microsoft.SharePoint.SPSite", "get_RootWeb", "Dispose", false))
            {
                // The placeholder in the template receives the instruction's FormattedForMessage
                // text, naming the place where RootWeb was disposed.
                string message = string.Format(this.MessageTemplate(), newInstructionInfo.FormattedForMessage);
                // Each finding is posted with the summary refined by its instruction and its own
                // suppression info, so one disposal can be suppressed without hiding the others.
                this.Notify(target, message, newInstructionInfo.ImproveSummary(target.GetSummary()),
                            notifications, newInstructionInfo.GetSuppressMessageInfo());
            }
        }

    }
}
