/*
 * Reports methods that call Dispose on an SPSite obtained from SPControl.GetContextSite, an object
 * that the SharePoint context keeps and releases. Visit returns at once for assemblies without a
 * SharePoint reference. Otherwise it asks InternalDisposeCheck for GetContextSite results that
 * later receive Dispose and turns each into a warning, with the method's summary and suppression
 * information attached.
 */
using ICSharpCode.NRefactory.CSharp;

using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.MemoryDisposal
{
	// CheckId SPC110244 shares SPDisposeCheckID_210 with the GetContextWeb rule, so the ignore
	// attribute shown in Remarks has the same form for both.
	[RuleMetadata(typeof(MemoryDisposalGroup),
		CheckId = "SPC110244",
		DisplayName = "Do not dispose SPSite returned by SPControl.GetContextSite",
		Description = "If SPSite is obtained from the SharePoint context objects (GetContextSite method), the calling application should not call the Dispose method on the object.",
		DefaultSeverity = Severity.Warning,
		SharePointVersion = new[] {"12", "14", "15", "16"},
		Message = "Do not dispose SPList.ParentWeb in {0}.",
		Remarks = "Rule relates to SPDisposeCheckId 'SPDisposeCheckID_210'. To ignore this rule add the attribute '[SPDisposeCheckIgnore(SPDisposeCheckID.SPDisposeCheckID_210, \"Caller will dispose\")]' to your method.",
		Resolution =
			"If the SPSite object is obtained from the SharePoint context objects (GetContextSite method), the calling application should not call the Dispose method on the object. Doing so may cause the SharePoint object model to behave unpredictably or fail. This is due to an internal list that is kept in the SPSite and SPWeb objects derived in this way. Internally, the object model enumerates over this list after page completion to dispose of the objects properly. See sample from MSDN: \r\n<strong>Bad Practice</strong> \r\n<code>void SPControlBADPractice() \r\n{ \r\n  SPSite site = SPControl.GetContextSite(Context); \r\n  site.Dispose();  // DO NOT DO THIS. \r\n} \r\n</code>",
		Links =
			new[] {
				"Best Practices: Using Disposable Windows SharePoint Services Objects",
				"http://msdn.microsoft.com/en-us/library/aa973248.aspx#sharepointobjmodel__otherobjectsthatrequiredisposal",
				"SharePoint 2007 and WSS 3.0 Dispose Patterns by Example",
				"http://blogs.msdn.com/b/rogerla/archive/2008/02/12/sharepoint-2007-and-wss-3-0-dispose-patterns-by-example.aspx"
		})]
	public class DoNotDisposeSPSiteCreatedBySPControlGetContextSite : Rule<AssemblyFile>
	{
		public override void Visit(AssemblyFile target, NotificationCollection notifications)
		{
		    // The early return keeps assemblies that cannot call SPControl out of the scan
		    // entirely.
		    if (!target.AssemblyReferencesSharePointAssembly())
		    {
		        return;
		    }
			// The arguments differ from the GetContextWeb rule only in the method name
			// GetContextSite. The final false is passed the same way as in the other
			// do-not-dispose rules.
			foreach (var method in InternalDisposeCheck.GetObjectsWhichHaveUnexpectedMethodsCalls(
				SPDisposeCheckIdentifiers.SPDisposeCheckID_210,
				target, 
				"Microsoft.SharePoint.WebControls.SPControl", 
				"GetContextSite", 
				"Dispose" ,
				false
				)
			) {
				// The {0} in Message is filled with the flagged method's FormattedForMessage, and
				// the result is reported without any returned-value note.
				string msg = string.Format(this.MessageTemplate(), method.FormattedForMessage);
				Notify(target, msg, method.ImproveSummary(target.GetSummary()), notifications, method.GetSuppressMessageInfo());
			}  
		}
	}
}
