/*
 * Reports every SPSite constructor call in a SharePoint-referencing assembly whose created object
 * is left undisposed. Visit first drops assemblies that do not reference SharePoint. It then asks
 * InternalDisposeCheck for the offending instructions and raises one notification per instruction
 * against the assembly. Instructions whose created object is the method's return value are still
 * reported, but with a leading note so the reader can judge whether the caller disposes it.
 */
using ICSharpCode.NRefactory.CSharp;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System.Linq;


namespace OBNOZO.Rules.MemoryDisposal 
{
    /// <summary>
    /// Rule Detection and Notification
    /// </summary>
    [RuleMetadata(typeof(MemoryDisposalGroup)
          , CheckId = "SPC110201"
          , DisplayName = "Dispose created SPSite objects"
          , Description = "When you create a SPSite object with a new operator, the creating application must dispose of it."
          , Message = "Dispose created SPSite in {0}."
          , Resolution = @"Call Dispose on created SPSite object or wrap instruction into using statement. See sample from MSDN: 
<strong>Bad Practice</strong> 
<code>CreatingSPSiteWithLeak() 
{ 
  SPSite siteCollection = new SPSite(""http://moss""); 
  // ... 
  // SPSite object siteCollection is leaked. 
} 
</code> 
<strong>Good Practice</strong> 
<code>void CreatingSPSiteWithAutomaticDisposeNoLeak() 
{ 
  using (SPSite siteCollection = new SPSite(""http://moss"")) 
  { 
  } // SPSite object siteCollection.Dispose() is called automatically. 
} 
</code>"
          , Remarks = "Rule relates to SPDisposeCheckId 'SPDisposeCheckID_110'. To ignore this rule add the attribute '[SPDisposeCheckIgnore(SPDisposeCheckID.SPDisposeCheckID_110, \"Caller will dispose\")]' to your method."
          , Links= new string[] {
            "Best Practices: Using Disposable Windows SharePoint Services Objects"
            ,"http://msdn.microsoft.com/en-us/library/aa973248.aspx"
            ,"SharePoint 2007 and WSS 3.0 Dispose Patterns by Example"
            ,"http://blogs.msdn.com/b/sampleauthor/archive/2008/02/12/sharepoint-2007-and-wss-3-0-dispose-patterns-by-example.aspx"
      }
    , DefaultSeverity = Severity.Warning
    , SharePointVersion = new string[]{ "12", "14", "15", "16" })]
    public class DisposeCreatedSPSiteObject : Rule<AssemblyFile>
    {
        /// <summary>
        /// Implement delegate to evaluate 
        /// </summary>
        /// <param name="target">visited the target object</param>
        /// <param name="notifications">used to notify detection to the registered notification handler</param>
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // skip files
            if (!target.AssemblyReferencesSharePointAssembly())
                return;
            
            // The helper is queried for calls to the SPSite constructor (".ctor") rather than to a
            // named method. Each returned instruction carries its own formatted text and
            // suppression info, which the loop below reads.
            var undisposedInstructions = InternalDisposeCheck.GetUndisposedMethodsCalls(110, target, "Microsoft.SharePoint.SPSite", ".ctor");

            // create violation for each undisposed object creation instruction.
            foreach (var instr in undisposedInstructions)
            {
                // additional message
                var additionalMessage = string.Format(this.MessageTemplate(), instr.FormattedForMessage);

                // Returning the new object passes the disposal duty to the caller, so the finding
                // is softened rather than dropped.
                if (InternalDisposeCheck.InstructionIsReturnValue(instr))
                {
                    // The note goes in front of the formatted message, giving "NOTE: This
                    // disposable object ... in the caller. Dispose created SPSite in X."
                    additionalMessage = "NOTE: This disposable object was returned from the method and can likely be" +
                                        " ignored as long as the type is disposed in the caller. " + additionalMessage;
                }

                // The violation is filed on the assembly, but the suppression info comes from the
                // instruction, not from the assembly.
                this.Notify(
                    target,
                    additionalMessage,
                    instr.ImproveSummary(target.GetSummary(true)),
                    notifications, instr.GetSuppressMessageInfo());
            }
        }
    }
}
