/*
 * Flags methods that dispose the SPSite read from SPContext's Site property, which the framework
 * owns. Assemblies without a SharePoint reference are skipped. For the rest, InternalDisposeCheck
 * is asked for get_Site results that later receive Dispose, and each one is reported as a warning.
 */
using ICSharpCode.NRefactory.CSharp;

using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.MemoryDisposal
{
	/// <summary>
	/// SPDisposeCheckID_220 is also used by the SPWeb version of this rule, so the ignore attribute
	/// in Remarks is written the same way for both.
	/// </summary>
	[RuleMetadata(typeof(MemoryDisposalGroup),
		CheckId = "SPC110246",
		DisplayName = "Do not dispose SPSite returned by SPContext.Current.Site",
		Description = "SPContext objects are managed by the SharePoint framework and should not be explicitly disposed in your code. This is true also for the SPSite objects returned by SPContext.Site and SPContext.Current.Site",
		DefaultSeverity = Severity.Warning,
		SharePointVersion = new[] {"12", "14", "15", "16"},
		Message = "Do not dispose SPSite in {0}.",
		Remarks = "Rule relates to SPDisposeCheckId 'SPDisposeCheckID_220'. To ignore this rule add the attribute '[SPDisposeCheckIgnore(SPDisposeCheckID.SPDisposeCheckID_220, \"Caller will dispose\")]' to your method.",
		Resolution =
			"Do not dispose SPSite retrieved by SPContext.Site or SPContext.Current.Site",
		Links =
			new[] {
				"Best Practices: Using Disposable Windows SharePoint Services Objects",
				"http://msdn.microsoft.com/en-us/library/aa973248.aspx#sharepointobjmodel__otherobjectsthatrequiredisposal",
				"SharePoint 2007 and WSS 3.0 Dispose Patterns by Example",
				"http://blogs.msdn.com/b/rogerla/archive/2008/02/12/sharepoint-2007-and-wss-3-0-dispose-patterns-by-example.aspx"
		})]
	public class DoNotDisposeSPSiteCreatedBySPContext : Rule<AssemblyFile>
	{
		public override void Visit(AssemblyFile target, NotificationCollection notifications)
		{
		    if (!target.AssemblyReferencesSharePointAssembly())
		    {
		        return;
		    }
			// The arguments differ from the SPWeb rule only in the getter name, get_Site. The
			// final false is passed the same way by all four do-not-dispose rules.
			foreach (var method in InternalDisposeCheck.GetObjectsWhichHaveUnexpectedMethodsCalls(
				SPDisposeCheckIdentifiers.SPDisposeCheckID_220,
				target, 
				"Microsoft.SharePoint.SPContext", 
				"get_Site",
				"Dispose" ,
				false
				)
			) {
				// No returned-value note is added, so every finding reads like "Do not dispose
				// SPSite in Page.Load().".
				string msg = string.Format(this.MessageTemplate(), method.FormattedForMessage);
				Notify(target, msg, method.ImproveSummary(target.GetSummary()), notifications, method.GetSuppressMessageInfo());
			}  
		}
	}
}
