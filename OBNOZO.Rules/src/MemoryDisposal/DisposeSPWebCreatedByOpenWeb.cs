/*
 * Warns about SPWeb objects returned by SPSite.OpenWeb that are not disposed. Visit returns early
 * for assemblies without a SharePoint reference, then scans for OpenWeb calls on SPSite whose
 * result is never disposed. Each yielded instruction is reported once, with a leading note when
 * the SPWeb is handed back to the caller as the method's return value.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.MemoryDisposal
{
    /// <summary>
	/// The object created from SPSite.OpenWeb should be disposed.
    /// </summary>
	[RuleMetadata(
		typeof(MemoryDisposalGroup),
		CheckId = "SPC110203",
		DefaultSeverity = Severity.Warning,
		SharePointVersion = new string[] { "12", "14", "15", "16" },
		DisplayName = "Dispose SPWeb objects created with SPSite.OpenWeb",
		Description = "The OpenWeb method create an SPWeb object and return it to the caller. This new object is not stored in the SPSite object and is not disposed of anywhere in the SPSite class. For this reason, you should dispose of any object created via these methods.",
		Message = "Dispose created SPWeb returned by SPSite.OpenWeb in {0}.",
	    Remarks = "Rule relates to SPDisposeCheckId 'SPDisposeCheckID_120'. To ignore this rule add the attribute '[SPDisposeCheckIgnore(SPDisposeCheckID.SPDisposeCheckID_120, \"Caller will dispose\")]' to your method.",
        Resolution = @"Call Dispose on created SPWeb object or wrap instruction into using statement. See sample from MSDN: 
<strong>Bad Practice</strong> 
<code>void OpenWebLeak() 
{ 
  using (SPSite siteCollection = new SPSite(""http://moss"")) 
  { 
    SPWeb web = siteCollection.OpenWeb(); 
    // SPWeb object web leaked. 
  }  // SPSite object siteCollection.Dispose() automatically called. 
} 
</code> 
<strong>Good Practice</strong> 
<code>void OpenWebNoLeak() 
{ 
  using (SPSite siteCollection = new SPSite(""http://moss"")) 
  { 
    using (SPWeb web = siteCollection.OpenWeb()) 
    { 
    } // SPWeb object web.Dispose() automatically called. 
  }  // SPSite object siteCollection.Dispose() automatically called. 
} 
</code>",
        Links = new string[] { "Best Practices: Using Disposable Windows SharePoint Services Objects",
                               "http://msdn.microsoft.com/en-us/library/aa973248.aspx#sharepointobjmodel__spsiteobjects",
							 "SharePoint 2007 and WSS 3.0 Dispose Patterns by Example",
							   "http://blogs.msdn.com/b/rogerla/archive/2008/02/12/sharepoint-2007-and-wss-3-0-dispose-patterns-by-example.aspx"}
		)]
    public class DisposeSPWebCreatedByOpenWeb : Rule<AssemblyFile>
    {
        /// <summary>
        /// Check assemblies.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="notifications">The notifications.</param>
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // Checked before the scan, so assemblies unrelated to SharePoint are never scanned by
            // this rule.
            if (!target.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // The number 120 matches SPDisposeCheckID_120 in Remarks. Only the type and the method
            // name OpenWeb are given, so all OpenWeb overloads on SPSite are covered.
            foreach (CodeInstruction newInstructionInfo in InternalDisposeCheck.GetUndisposedMethodsCalls(120, target, "Microsoft.SharePoint.SPSite", "OpenWeb"))
            {
                // The instruction's FormattedForMessage text fills the template placeholder, so
                // the warning points to its own call site.
                string message = string.Format(this.MessageTemplate(), newInstructionInfo.FormattedForMessage);
                // An SPWeb that is the method's return value may be disposed by the caller, so it
                // gets the explanatory prefix rather than being dropped.
                if (InternalDisposeCheck.InstructionIsReturnValue(newInstructionInfo))
                {
                    // The note is prepended, and the formatted text follows it unchanged.
                    message = "NOTE: This disposable object was returned from the method and can likely be ignored as long as the type is disposed in the caller. " +
                              message;
                }
                // Posts one notification per undisposed OpenWeb result. The summary and
                // suppression info are taken from that instruction.
                this.Notify(target, message, newInstructionInfo.ImproveSummary(target.GetSummary()),
                            notifications, newInstructionInfo.GetSuppressMessageInfo());
            }
        }

    }
}
