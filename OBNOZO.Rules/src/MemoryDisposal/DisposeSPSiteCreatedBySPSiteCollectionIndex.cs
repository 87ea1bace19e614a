/*
 * Warns about SPSite objects obtained through the SPSiteCollection index operator that are not
 * disposed afterwards. Visit runs the collection-access scan in InternalDisposeCheck with
 * SPSiteCollection, its SPBaseCollection base, SPSite as the element type and Dispose as the
 * cleanup call. It then reports each yielded instruction separately, with a leading note when the
 * object is returned to the caller. Nothing is cached between calls, and each assembly is scanned
 * on its own.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.MemoryDisposal
{
    /// <summary>
    /// The object created from a <see cref="Microsoft.SharePoint.Administration.SPSiteCollection"/> index operator should be disposed.
    /// </summary>
	[RuleMetadata(
		typeof(MemoryDisposalGroup),
		CheckId = "SPC110212",
		DefaultSeverity = Severity.Warning,
		SharePointVersion = new string[] { "12", "14", "15", "16" },
		DisplayName = "Dispose SPSite created by SPSiteCollection[] index operator",
		Description = "The SPSiteCollection [] index operator returns a new SPSite object for each access. An SPSite instance is created even if that object was already accessed.",
		Message = "Dispose SPSite created by SPSiteCollection[] index operator in {0}.",
	    Remarks = "Rule relates to SPDisposeCheckId 'SPDisposeCheckID_230'. To ignore this rule add the attribute '[SPDisposeCheckIgnore(SPDisposeCheckID.SPDisposeCheckID_230, \"Caller will dispose\")]' to your method.",
        Resolution = @"The SPSiteCollection [] index operator returns a new SPSite object for each access. An SPSite instance is created even if that object was already accessed. The following code samples demonstrate improper disposal of the SPSite object. See sample (source: MSDN): 
<strong>Bad Practice</strong> 
<code>void SPSiteCollectionIndexerLeak() 
{ 
  using (SPSite siteCollectionOuter = new SPSite(""http://moss"")) 
  { 
    SPWebApplication webApp = siteCollectionOuter.WebApplication; 
    SPSiteCollection siteCollections = webApp.Sites; 
    
    SPSite siteCollectionInner = siteCollections[0]; 
    // SPSite siteCollectionInner leak. 
  } // SPSite object siteCollectionOuter.Dispose() automatically called. 
} 
</code> 
<strong>Good Practice</strong> 
<code>void SPSiteCollectionIndexerNoLeak() 
{ 
  using (SPSite siteCollectionOuter = new SPSite(""http://moss"")) 
  { 
    SPSite siteCollectionInner = null; 
    try 
    { 
      SPWebApplication webApp = siteCollectionOuter.WebApplication; 
      SPSiteCollection siteCollections = webApp.Sites; 
       
      siteCollectionInner = siteCollections[0]; 
    } 
    finally 
    { 
      if (siteCollectionInner != null) 
        siteCollectionInner.Dispose(); 
    } 
  } // SPSite object siteCollectionOuter.Dispose() automatically called. 
}</code>",
        Links = new string[] { "Best Practices: Using Disposable Windows SharePoint Services Objects",
                               "http://msdn.microsoft.com/en-us/library/aa973248.aspx#sharepointobjmodel__spsiteobjects",
							 "SharePoint 2007 and WSS 3.0 Dispose Patterns by Example",
							   "http://blogs.msdn.com/b/rogerla/archive/2008/02/12/sharepoint-2007-and-wss-3-0-dispose-patterns-by-example.aspx"}
		)]
    public class DisposeSPSiteCreatedBySPSiteCollectionIndex : Rule<AssemblyFile>
    {
        /// <summary>
        /// Check assemblies.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="notifications">The notifications.</param>
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // The number 230 matches SPDisposeCheckID_230 in Remarks. The arguments differ from
            // the SPWeb indexer rule only in the collection and element types, so both rules share
            // the scan and differ in what they match.
            foreach (CodeInstruction newInstructionInfo in InternalDisposeCheck.GetUndisposedMethodsCallsInCollection(230, target, "Microsoft.SharePoint.Administration.SPSiteCollection", "Microsoft.SharePoint.SPBaseCollection", "Microsoft.SharePoint.SPSite", "Dispose"))
            {
                // This test runs only when the scan has yielded something. If the assembly lacks a
                // SharePoint reference, Visit returns at the first finding without any
                // notification, and later findings are not examined.
                if (!target.AssemblyReferencesSharePointAssembly())
                {
                    return;
                }
                // The rule's message template receives the FormattedForMessage text of the
                // instruction in its placeholder, so the warning names where the SPSite was
                // created.
                string message = string.Format(this.MessageTemplate(), newInstructionInfo.FormattedForMessage);
                // An SPSite that leaves the method as its return value may be disposed by the
                // caller, so this case is marked instead of being skipped.
                if (InternalDisposeCheck.InstructionIsReturnValue(newInstructionInfo))
                {
                    // The note is prepended, so the original wording stays intact after it.
                    message = "NOTE: This disposable object was returned from the method and can likely be ignored as long as the type is disposed in the caller. " +
                              message;
                }
                // The summary passed on comes from the assembly summary as adjusted by the
                // instruction, and the suppression info also comes from the instruction, so each
                // call site can be recognised on its own.
                this.Notify(target, message, newInstructionInfo.ImproveSummary(target.GetSummary()),
                            notifications, newInstructionInfo.GetSuppressMessageInfo());
            }
        }

    }
}
