/*
 * Flags methods that call Dispose on the SPWeb read from SPContext's Web property, an object the
 * framework owns and releases itself. The rule does nothing for assemblies that do not reference
 * SharePoint. Otherwise it asks InternalDisposeCheck for uses of get_Web that are followed by the
 * unwanted Dispose, and reports each one.
 */
using ICSharpCode.NRefactory.CSharp;

using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.MemoryDisposal
{
	[RuleMetadata(typeof(MemoryDisposalGroup),
		CheckId = "SPC110247",
		DisplayName = "Do not dispose SPWeb returned by SPContext.Current.Web",
		Description = "SPContext objects are managed by the SharePoint framework and should not be explicitly disposed in your code. This is true also for the SPWeb objects returned by SPContext.Web and SPContext.Current.Web",
		DefaultSeverity = Severity.Warning,
		SharePointVersion = new[] {"12", "14", "15", "16"},
		Message = "Do not dispose SPWeb in {0}.",
		Remarks = "Rule relates to SPDisposeCheckId 'SPDisposeCheckID_220'. To ignore this rule add the attribute '[SPDisposeCheckIgnore(SPDisposeCheckID.SPDisposeCheckID_220, \"Caller will dispose\")]' to your method.",
		Resolution =
			"Do not dispose SPWeb retrieved by SPContext.Web or SPContext.Current.Web",
		Links =
			new[] {
				"Best Practices: Using Disposable Windows SharePoint Services Objects",
				"http://msdn.microsoft.com/en-us/library/aa973248.aspx#sharepointobjmodel__otherobjectsthatrequiredisposal",
				"SharePoint 2007 and WSS 3.0 Dispose Patterns by Example",
				"http://blogs.msdn.com/b/rogerla/archive/2008/02/12/sharepoint-2007-and-wss-3-0-dispose-patterns-by-example.aspx"
		})]
	public class DoNotDisposeSPWebCreatedBySPContext : Rule<AssemblyFile>
	{
		public override void Visit(AssemblyFile target, NotificationCollection notifications)
		{
		    if (!target.AssemblyReferencesSharePointAssembly())
		    {
		        return;
		    }
			// Here the helper looks for a call that is present rather than one that is missing, so
			// the returned-value note used by the must-dispose rules is never added. get_Web is
			// the compiled getter of the Web property, and check ID 220 is shared with the
			// SPContext Site rule.
			foreach (var method in InternalDisposeCheck.GetObjectsWhichHaveUnexpectedMethodsCalls(
				SPDisposeCheckIdentifiers.SPDisposeCheckID_220,
				target, 
				"Microsoft.SharePoint.SPContext", 
				"get_Web", 
				"Dispose",
				false
				)
			) {
				// The template is used as it stands, so a finding in "Page.Load()" reads "Do not
				// dispose SPWeb in Page.Load().".
				string msg = string.Format(this.MessageTemplate(), method.FormattedForMessage);
				Notify(target, msg, method.ImproveSummary(target.GetSummary()), notifications, method.GetSuppressMessageInfo());
			}  
		}
	}
}
