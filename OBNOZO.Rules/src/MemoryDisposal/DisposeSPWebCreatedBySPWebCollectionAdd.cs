/*
 * Warns about SPWeb objects created by SPWebCollection.Add that are never disposed. Unlike the
 * indexer rules, Visit uses the plain undisposed-call scan, which needs only the declaring type
 * and the method name Add. Each instruction the scan yields becomes one notification. When the new
 * SPWeb is the method's return value, the message is prefixed with a note that the caller may
 * dispose it.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.MemoryDisposal
{
    /// <summary>
	/// The object created from a <see cref="Microsoft.SharePoint.SPWebCollection"/> add operator should be disposed.
    /// </summary>
	[RuleMetadata(
		typeof(MemoryDisposalGroup),
		CheckId = "SPC110213",
		DefaultSeverity = Severity.Warning,
		SharePointVersion = new string[] { "12", "14", "15", "16" },
		DisplayName = "Dispose SPWeb created by SPWebCollection.Add",
		Description = "The SPSite.AllWebs.Add method and SPWebCollection.Add method creates and returns an SPWeb object. You should dispose of any SPWeb object returned.",
		Message = "Dispose SPWeb created by SPWebCollection.Add in {0}.",
	    Remarks = "Rule relates to SPDisposeCheckId 'SPDisposeCheckID_200'. To ignore this rule add the attribute '[SPDisposeCheckIgnore(SPDisposeCheckID.SPDisposeCheckID_200, \"Caller will dispose\")]' to your method.",
        Resolution = @"The SPSite.AllWebs.Add and SPWebCollection.Add method creates and returns an SPWeb object. You should dispose of any SPWeb object returned from SPSite.AllWebs.Add. See sample from MSDN: 
<strong>Bad Practice</strong> 
<code>void AllWebsAddLeak() 
{ 
  using (SPSite siteCollection = new SPSite(""http://moss"")) 
  { 
    SPWeb web = siteCollection.AllWebs.Add(""site-relative URL""); 
    // SPWeb object leaked. 
  }  // SPSite object siteCollection.Dispose() automatically called. 
} 
</code> 
<strong>Good Practice</strong> 
<code>void AllWebsAddNoLeak() 
{ 
  using (SPSite siteCollection = new SPSite(""http://moss"")) 
  { 
    using (SPWeb web = siteCollection.AllWebs.Add(""site-relative URL"")) 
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
    public class DisposeSPWebCreatedBySPWebCollectionAdd : Rule<AssemblyFile>
    {
        /// <summary>
        /// Check assemblies.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="notifications">The notifications.</param>
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // The number 200 equals SPDisposeCheckID_200 in Remarks. The method is matched by the
            // name Add on SPWebCollection alone, so every overload by that name falls under this
            // rule.
            foreach (CodeInstruction newInstructionInfo in InternalDisposeCheck.GetUndisposedMethodsCalls(200, target, "Microsoft.SharePoint.SPWebCollection", "Add"))
            {
                // Because the reference test is inside the loop, an assembly without a SharePoint
                // reference loses nothing until a finding appears. Then Visit returns, so such an
                // assembly never gets a notification from this rule.
                if (!target.AssemblyReferencesSharePointAssembly())
                {
                    return;
                }
                // Each message names its own site through FormattedForMessage. Two Add calls in
                // one method still give two separate messages.
                string message = string.Format(this.MessageTemplate(), newInstructionInfo.FormattedForMessage);
                // Handing the new SPWeb back to the caller passes on the duty to dispose it, hence
                // the milder wording.
                if (InternalDisposeCheck.InstructionIsReturnValue(newInstructionInfo))
                {
                    message = "NOTE: This disposable object was returned from the method and can likely be ignored as long as the type is disposed in the caller. " +
                              message;
                }
                // Notify attaches the finding to the assembly together with the summary and
                // suppression info that the instruction provides for that one call.
                this.Notify(target, message, newInstructionInfo.ImproveSummary(target.GetSummary()),
                            notifications, newInstructionInfo.GetSuppressMessageInfo());
            }
        }

    }
}
