/*
 * Warns about SPSite objects created by SPSiteCollection.Add that are never disposed. Visit first
 * leaves when the assembly has no SharePoint reference. Otherwise it asks InternalDisposeCheck for
 * Add calls on SPSiteCollection whose result is not disposed. Each yielded instruction is
 * formatted into one warning, prefixed with a note when the created SPSite is returned to the
 * caller rather than kept locally.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.MemoryDisposal
{
    /// <summary>
    /// The object created from an SPSiteCollection.Add operator should be disposed.
    /// </summary>
	[RuleMetadata(
		typeof(MemoryDisposalGroup),
		CheckId = "SPC110211",
		DefaultSeverity = Severity.Warning,
		SharePointVersion = new string[] { "12", "14", "15", "16" },
		DisplayName = "Dispose SPSite created by SPSiteCollection.Add",
		Description = "The SPSiteCollection.Add method creates and returns a new SPSite object. You should dispose of any SPSite object returned from the SPSiteCollection.Add method. ",
		Message = "Dispose created SPSite created by SPSiteCollection.Add in {0}.",
	    Remarks = "Rule relates to SPDisposeCheckId 'SPDisposeCheckID_240'. To ignore this rule add the attribute '[SPDisposeCheckIgnore(SPDisposeCheckID.SPDisposeCheckID_240, \"Caller will dispose\")]' to your method.",
        Resolution = @"The SPSiteCollection.Add method creates and returns a new SPSite object. You should dispose of any SPSite object returned from the SPSiteCollection.Add method. See sample from MSDN: 
<strong>Bad Practice</strong> 
<code>void SPSiteCollectionAddLeak() 
{ 
    SPWebApplication webApp = new SPSite(""http://moss"").WebApplication; 
    SPSiteCollection siteCollections = webApp.Sites; 
    SPSite siteCollection = siteCollections.Add(""sites/myNewSiteCollection"", ""DOMAIN\User"", ""email@litwareinc.com""); 
    // SPSite siteCollection leak. 
} 
</code> 
<strong>Good Practice</strong> 
<code>void SPSiteCollectionAddNoLeak() 
{ 
    SPWebApplication webApp = new SPSite(""http://moss"").WebApplication; 
    SPSiteCollection siteCollections = webApp.Sites; 
    using (SPSite siteCollection = siteCollections.Add(""sites/myNewSiteCollection"", ""DOMAIN\User"", ""email@litwareinc.com"")) 
    { 
    } // SPSite object siteCollection.Dispose() automatically called. 
}</code>",
        Links = new string[] { "Best Practices: Using Disposable Windows SharePoint Services Objects",
                               "http://msdn.microsoft.com/en-us/library/aa973248.aspx#sharepointobjmodel__spsiteobjects",
							 "SharePoint 2007 and WSS 3.0 Dispose Patterns by Example",
							   "http://blogs.msdn.com/b/rogerla/archive/2008/02/12/sharepoint-2007-and-wss-3-0-dispose-patterns-by-example.aspx"}
		)]
    public class DisposeSPSiteCreatedBySPSiteCollectionAdd : Rule<AssemblyFile>
    {
        /// <summary>
        /// Check assemblies.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="notifications">The notifications.</param>
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // The reference test comes before the scan here, so assemblies without a SharePoint
            // reference are never scanned at all. The rules that test inside the loop still scan
            // such assemblies until the first finding.
            if (!target.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // The number 240 is the SPDisposeCheckID_240 named in Remarks. The type is given with
            // its Administration namespace, because SPSiteCollection is declared there rather than
            // beside SPSite.
            foreach (CodeInstruction newInstructionInfo in InternalDisposeCheck.GetUndisposedMethodsCalls(240, target, "Microsoft.SharePoint.Administration.SPSiteCollection", "Add"))
            {
                // The placeholder in the message template receives the instruction's
                // FormattedForMessage text. Every call site therefore gets a message that names
                // it.
                string message = string.Format(this.MessageTemplate(), newInstructionInfo.FormattedForMessage);
                // A created SPSite returned from the method may be disposed by its caller, so the
                // warning is kept but qualified.
                if (InternalDisposeCheck.InstructionIsReturnValue(newInstructionInfo))
                {
                    // The note is prepended, and the formatted message follows it unchanged.
                    message = "NOTE: This disposable object was returned from the method and can likely be ignored as long as the type is disposed in the caller. " +
                              message;
                }
                // Each finding is posted on its own, with the summary refined by the instruction
                // and the instruction's suppression info, so it can be suppressed one call at a
                // time.
                this.Notify(target, message, newInstructionInfo.ImproveSummary(target.GetSummary()),
                            notifications, newInstructionInfo.GetSuppressMessageInfo());
            }
        }

    }
}
