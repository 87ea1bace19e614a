/*
 * Reports methods that call Dispose on an SPWeb obtained from SPControl.GetContextWeb, an object
 * that the SharePoint context keeps and releases itself. After confirming that the assembly
 * references SharePoint, Visit asks InternalDisposeCheck for GetContextWeb results that receive
 * Dispose and emits one warning for each. Each finding carries the flagged method's summary and
 * its suppression information.
 */
using ICSharpCode.NRefactory.CSharp;

using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.MemoryDisposal
{
	// Remarks and the helper call both use SPDisposeCheckID_210, which the GetContextSite rule
	// uses as well.
	[RuleMetadata(typeof(MemoryDisposalGroup),
		CheckId = "SPC110245",
		DisplayName = "Do not dispose SPWeb returned by SPControl.GetContextWeb",
		Description = "If SPWeb is obtained from the SharePoint context objects (GetContextWeb method), the calling application should not call the Dispose method on the object.",
		DefaultSeverity = Severity.Warning,
		SharePointVersion = new[] {"12", "14", "15", "16"},
		Message = "Do not dispose SPWeb in {0}.",
		Remarks = "Rule relates to SPDisposeCheckId 'SPDisposeCheckID_210'. To ignore this rule add the attribute '[SPDisposeCheckIgnore(SPDisposeCheckID.SPDisposeCheckID_210, \"Caller will dispose\")]' to your method.",
		Resolution =
			"If the SPWeb object is obtained from the SharePoint context objects (GetContextWeb method), the calling application should not call the Dispose method on the object. Doing so may cause the SharePoint object model to behave unpredictably or fail. This is due to an internal list that is kept in the SPSite and SPWeb objects derived in this way. Internally, the object model enumerates over this list after page completion to dispose of the objects properly. See sample from MSDN: \r\n<strong>Bad Practice</strong> \r\n<code>void SPControlBADPractice() \r\n{ \r\n  SPWeb web = SPControl.GetContextWeb(Context); \r\n  web.Dispose();  // DO NOT DO THIS. \r\n} \r\n</code> \r\n",
		Links =
			new[] {
				"Best Practices: Using Disposable Windows SharePoint Services Objects",
				"http://msdn.microsoft.com/en-us/library/aa973248.aspx#sharepointobjmodel__otherobjectsthatrequiredisposal",
				"SharePoint 2007 and WSS 3.0 Dispose Patterns by Example",
				"http://blogs.msdn.com/b/rogerla/archive/2008/02/12/sharepoint-2007-and-wss-3-0-dispose-patterns-by-example.aspx"
		})]
	public class DoNotDisposeSPWebCreatedBySPControlGetContextWeb : Rule<AssemblyFile>
	{
		public override void Visit(AssemblyFile target, NotificationCollection notifications)
		{
		    // Assemblies that never reference SharePoint cannot call SPControl, so they produce no
		    // notifications.
		    if (!target.AssemblyReferencesSharePointAssembly())
		    {
		        return;
		    }
			// GetContextWeb is a method, not a property, so its name is matched as written, unlike
			// get_Web in the SPContext rule. "Dispose" is the call whose presence triggers a
			// finding.
			foreach (var method in InternalDisposeCheck.GetObjectsWhichHaveUnexpectedMethodsCalls(
				SPDisposeCheckIdentifiers.SPDisposeCheckID_210,
				target, 
				"Microsoft.SharePoint.WebControls.SPControl", 
				"GetContextWeb", 
				"Dispose" ,
				false
				)
			) {
				// A flagged method shown as "Part.Render()" gives "Do not dispose SPWeb in
				// Part.Render().". No returned-value note applies to this rule.
				string msg = string.Format(this.MessageTemplate(), method.FormattedForMessage);
				Notify(target, msg, method.ImproveSummary(target.GetSummary()), notifications, method.GetSuppressMessageInfo());
			}  
		}
	}
}
