/*
 * Warns about SPWeb objects taken through an SPWebCollection index operator that are never
 * disposed. Visit asks InternalDisposeCheck for the undisposed accesses and turns each instruction
 * it yields into one notification on the assembly. It passes the collection type, its
 * SPBaseCollection base, SPWeb as the element type and Dispose as the call that counts as cleanup.
 * A finding whose object is the method's own return value is still reported, with a leading note
 * that the caller may dispose it. The rule keeps no state between visits.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.MemoryDisposal
{
    /// <summary>
	/// The object created from a <see cref="Microsoft.SharePoint.SPSite.AllWebs"/> and <see cref="Microsoft.SharePoint.SPWebCollection"/> index operator should be disposed.
    /// </summary>
	[RuleMetadata(
		typeof(MemoryDisposalGroup),
		CheckId = "SPC110214",
		DefaultSeverity = Severity.Warning,
		SharePointVersion = new string[] { "12", "14", "15", "16" },
		DisplayName = "Dispose SPWeb created by SPWebCollection[] index operator",
		Description = "The SPSite.AllWebs[] and SPWebCollection[] index operator returns a new SPWeb instance each time it is accessed. An object is created during the indexing operation even if that object was already accessed.",
		Message = "Dispose SPWeb created by SPSite.AllWebs[] or SPWebCollection[] index operator in {0}.",
	    Remarks = "Rule relates to SPDisposeCheckId 'SPDisposeCheckID_130'. To ignore this rule add the attribute '[SPDisposeCheckIgnore(SPDisposeCheckID.SPDisposeCheckID_130, \"Caller will dispose\")]' to your method.",
        Resolution = @"The SPSite.AllWebs [] and SPWebCollection[] index operator returns a new SPWeb instance each time it is accessed. An object is created during the indexing operation even if that object was already accessed. If not properly closed, the following code samples leave an SPWeb object in the .NET Framework garbage collector. See sample from MSDN: 
<strong>Bad Practice</strong> 
<code>void AllWebsForEachLeak() 
{ 
  using (SPSite siteCollection = new SPSite(""http://moss"")) 
  { 
    using (SPWeb outerWeb = siteCollection.OpenWeb()) 
    { 
      foreach (SPWeb innerWeb in siteCollection.AllWebs) 
      { 
         // Explicitly dispose here to avoid out of memory leaks with large number of SPWeb objects. 
      } 
    } // SPWeb object outerWeb.Dispose() automatically called. 
  }  // SPSite object siteCollection.Dispose() automatically called.  
} 
</code> 
<strong>Good Practice</strong> 
<code>void AllWebsForEachNoLeakOrMemoryOOM() 
{ 
  using (SPSite siteCollection = new SPSite(""http://moss"")) 
  { 
    using (SPWeb outerWeb = siteCollection.OpenWeb()) 
    { 
      foreach (SPWeb innerWeb in siteCollection.AllWebs) 
      { 
        try 
        { 
          // ... 
        } 
        finally 
        { 
          if(innerWeb != null) 
            innerWeb.Dispose(); 
        } 
      } 
    } // SPWeb object outerWeb.Dispose() automatically called. 
  }  // SPSite object siteCollection.Dispose() automatically called.  
} 
</code>",
        Links = new string[] { "Best Practices: Using Disposable Windows SharePoint Services Objects",
                               "http://msdn.microsoft.com/en-us/library/aa973248.aspx#sharepointobjmodel__spsiteobjects",
							 "SharePoint 2007 and WSS 3.0 Dispose Patterns by Example",
							   "http://blogs.msdn.com/b/rogerla/archive/2008/02/12/sharepoint-2007-and-wss-3-0-dispose-patterns-by-example.aspx"}
		)]
    public class DisposeSPWebCreatedBySPWebCollectionIndex : Rule<AssemblyFile>
    {
        /// <summary>
        /// Check assemblies.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="notifications">The notifications.</param>
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // The number 130 is the same ID as SPDisposeCheckID_130 in Remarks, the ID a
            // suppression attribute must use for this rule. Each CodeInstruction yielded is one
            // undisposed SPWeb, so two indexer accesses in the same method produce two
            // notifications.
            foreach (CodeInstruction newInstructionInfo in InternalDisposeCheck.GetUndisposedMethodsCallsInCollection(130, target, "Microsoft.SharePoint.SPWebCollection", "Microsoft.SharePoint.SPBaseCollection", "Microsoft.SharePoint.SPWeb", "Dispose"))
            {
                // The SharePoint reference test runs inside the loop, so it is reached only once a
                // finding exists. For an assembly without that reference, the first finding ends
                // Visit and nothing is reported. For an assembly with no findings, the test never
                // runs.
                if (!target.AssemblyReferencesSharePointAssembly())
                {
                    return;
                }
                // Fills the template with the instruction's FormattedForMessage text. For example,
                // if the template is the Message shown above and that text is Foo.Run, the result
                // ends "index operator in Foo.Run.".
                string message = string.Format(this.MessageTemplate(), newInstructionInfo.FormattedForMessage);
                // Returning the SPWeb moves ownership to the caller, so the finding is softened
                // rather than dropped.
                if (InternalDisposeCheck.InstructionIsReturnValue(newInstructionInfo))
                {
                    // The note is placed in front, and the formatted message after it is kept
                    // whole.
                    message = "NOTE: This disposable object was returned from the method and can likely be ignored as long as the type is disposed in the caller. " +
                              message;
                }
                // The instruction refines the assembly summary for this one finding and supplies
                // its own suppression info, so every notification carries the details of its own
                // call site.
                this.Notify(target, message, newInstructionInfo.ImproveSummary(target.GetSummary()),
                            notifications, newInstructionInfo.GetSuppressMessageInfo());
            }
        }

    }
}
