/*
 * Warns about objects returned by SPSite.SelfServiceCreateSite that are never disposed. Visit
 * skips assemblies without a SharePoint reference, then scans for undisposed results of any method
 * named SelfServiceCreateSite on SPSite. Each result becomes one notification, with a leading note
 * when the object is the method's return value. The ID 600 used here is one the rule defines
 * itself, as Remarks says, not an existing check ID.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.MemoryDisposal
{
    /// <summary>
	/// The object created from self service site, e.g. SelfServiceCreateSite, should be disposed.
    /// </summary>
	[RuleMetadata(
		typeof(MemoryDisposalGroup),
		CheckId = "SPC110204",
		DefaultSeverity = Severity.Warning,
		SharePointVersion = new string[] { "12", "14", "15", "16" },
		DisplayName = "Dispose SPSite objects created with SPSite.SelfServiceCreateSite",
		Description = "The SelfServiceCreateSite method (all signatures) create an SPWeb object and return it to the caller. This new object is not stored in the SPSite object and is not disposed of anywhere in the SPSite class. For this reason, you should dispose of any object created via these methods.",
		Message = "Dispose created SPWeb returned by SPSite.SelfServiceCreateSite in {0}.",
	    Remarks = "Rule does not relate to an existing SPDisposeCheckId and defines its own ID 'SPDisposeCheckID_600'. To ignore this rule add the attribute '[SPDisposeCheckIgnore(SPDisposeCheckID.SPDisposeCheckID_600, \"Caller will dispose\")]' to your method.",
        Resolution = @"Call Dispose on returned SPSite object or wrap instruction into using statement. See sample from MSDN: 
<strong>Bad Practice</strong> 
<code>void SelfServiceCreateSiteLeak() 
{ 
  using (SPSite siteCollection = new SPSite(""http://moss"")) 
  { 
    SPSite site = siteCollection.SelfServiceCreateSite(...); 
    // SPSite object site leaked. 
  }  // SPSite object siteCollection.Dispose() automatically called. 
} 
</code> 
<strong>Good Practice</strong> 
<code>void SelfServiceCreateSiteNoLeak() 
{ 
  using (SPSite siteCollection = new SPSite(""http://moss"")) 
  { 
    using (SPSite site = siteCollection.SelfServiceCreateSite(...)) 
    { 
    } // SPSite object site.Dispose() automatically called. 
  }  // SPSite object siteCollection.Dispose() automatically called. 
} 
</code>",
        Links = new string[] { "Best Practices: Using Disposable Windows SharePoint Services Objects",
                               "http://msdn.microsoft.com/en-us/library/aa973248.aspx#sharepointobjmodel__spsiteobjects",
							 "SharePoint 2007 and WSS 3.0 Dispose Patterns by Example",
							   "http://blogs.msdn.com/b/rogerla/archive/2008/02/12/sharepoint-2007-and-wss-3-0-dispose-patterns-by-example.aspx"}
		)]
    public class DisposeSPSiteCreatedBySelfServiceCreateSite : Rule<AssemblyFile>
    {
        /// <summary>
        /// Check assemblies.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="notifications">The notifications.</param>
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // The reference test runs before any scanning, so an assembly without a SharePoint
            // reference returns at once with no notifications and no scan cost.
            if (!target.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // Matching is by method name, so every SelfServiceCreateSite signature on SPSite
            // counts. The number 600 is the SPDisposeCheckID_600 that Remarks tells users to put
            // in a suppression attribute.
            foreach (CodeInstruction newInstructionInfo in InternalDisposeCheck.GetUndisposedMethodsCalls(SPDisposeCheckIdentifiers.SPDisposeCheckID_600, target, "Microsoft.SharePoint.SPSite", "SelfServiceCreateSite"))
            {
                // Formats the warning by placing the instruction's FormattedForMessage text into
                // the template's placeholder.
                string message = string.Format(this.MessageTemplate(), newInstructionInfo.FormattedForMessage);
                // When the created object is passed back to the caller, disposing it falls to that
                // caller, so the message is qualified instead of suppressed.
                if (InternalDisposeCheck.InstructionIsReturnValue(newInstructionInfo))
                {
                    // The note is prepended, leaving the formatted message whole after it.
                    message = "NOTE: This disposable object was returned from the method and can likely be ignored as long as the type is disposed in the caller. " +
                              message;
                }
                // The assembly receives one notification per call site. Its summary is refined by
                // the instruction, and the instruction also supplies its suppression info.
                this.Notify(target, message, newInstructionInfo.ImproveSummary(target.GetSummary()),
                            notifications, newInstructionInfo.GetSuppressMessageInfo());
            }
        }

    }
}
