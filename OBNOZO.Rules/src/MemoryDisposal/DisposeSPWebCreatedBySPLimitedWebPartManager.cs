/*
 * Flags uses of SPFile.GetLimitedWebPartManager after which the manager's Web property is never
 * read, because the manager holds an SPWeb that has to be disposed. Assemblies without a
 * SharePoint reference are skipped. The rest go through InternalDisposeCheck, with get_Web as the
 * call expected on the manager. As Remarks states, only the property read is looked for, so a
 * method that reads Web but never disposes it is not flagged. Managers returned to the caller get
 * a leading note, and this is the only rule here whose default severity is Error.
 */
using ICSharpCode.NRefactory.CSharp;

using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.MemoryDisposal
{
	// The Error severity and the limitation described in Remarks both apply to the helper call in
	// Visit, which checks for get_Web and not for Dispose.
	[RuleMetadata(typeof(MemoryDisposalGroup),
		CheckId = "SPC110205",
		DisplayName = "Dispose SPWeb created by SPLimitedWebPartManager",
		Description = "The SPLimitedWebPartManager class contains a reference to an internal SPWeb object that must be disposed.",
		DefaultSeverity = Severity.Error,
		SharePointVersion = new[] {"12", "14", "15", "16"},
		Message = "Dispose SPWeb created by SPLimitedWebPartManager in {0}.",
		Remarks = "Rule relates to SPDisposeCheckId 'SPDisposeCheckID_160'. To ignore this rule add the attribute '[SPDisposeCheckIgnore(SPDisposeCheckID.SPDisposeCheckID_160, \"Caller will dispose\")]' to your method. Due to some limitations in current analysis the rule only checks for calls to the Web property of SPLimitedWebPartManager. Currently the rule cannot check if also Dispose is called on the property. This can lead to misleading warnings.",
		Resolution =
			"Dispose any SPWeb object which has been created by SPLimitedWebPartManager. See sample from MSDN: \r\n<strong>Bad Practice</strong> \r\n<code>void SPLimitedWebPartManagerLeak() \r\n{ \r\n  using (SPSite siteCollection = new SPSite(\"http://moss\")) \r\n  { \r\n    using (SPWeb web = siteCollection.OpenWeb()) \r\n    { \r\n      SPFile page = web.GetFile(\"Source_Folder_Name/Source_Page\"); \r\n      SPLimitedWebPartManager webPartManager = \r\n        page.GetLimitedWebPartManager(PersonalizationScope.Shared); \r\n        // SPWeb object webPartManager.Web leaked. \r\n    } // SPWeb object web.Dispose() automatically called. \r\n  }  // SPSite object siteCollection.Dispose() automatically called.  \r\n} \r\n</code> \r\n<strong>Good Practice</strong> \r\n<code>void SPLimitedWebPartManagerLeak() \r\n{ \r\n  using (SPSite siteCollection = new SPSite(\"http://moss\")) \r\n  { \r\n    using (SPWeb web = siteCollection.OpenWeb()) \r\n    { \r\n      SPFile page = web.GetFile(\"Source_Folder_Name/Source_Page\"); \r\n      SPLimitedWebPartManager webPartManager = \r\n        page.GetLimitedWebPartManager(PersonalizationScope.Shared); \r\n        webPartManaber.Web.Dispose(); \r\n    } // SPWeb object web.Dispose() automatically called. \r\n  }  // SPSite object siteCollection.Dispose() automatically called.  \r\n} </code>",
		Links =
			new[] {
				"Best Practices: Using Disposable Windows SharePoint Services Objects",
				"http://msdn.microsoft.com/en-us/library/aa973248.aspx#sharepointobjmodel__spsiteobjects",
				"SharePoint 2007 and WSS 3.0 Dispose Patterns by Example",
				"http://blogs.msdn.com/b/rogerla/archive/2008/02/12/sharepoint-2007-and-wss-3-0-dispose-patterns-by-example.aspx"
		})]
	public class DisposeSPWebCreatedBySPLimitedWebPartManager : Rule<AssemblyFile>
	{
		public override void Visit(AssemblyFile target, NotificationCollection notifications)
		{
		    // Without a SharePoint reference the assembly cannot call SPFile, so nothing is
		    // scanned or reported.
		    if (!target.AssemblyReferencesSharePointAssembly())
		    {
		        return;
		    }
			// The creating type is SPFile, because the manager is produced by
			// SPFile.GetLimitedWebPartManager. The expected call get_Web is the compiled getter of
			// the manager's Web property, so reading webPartManager.Web is what keeps a method
			// from being flagged.
			foreach (var method in InternalDisposeCheck.GetObjectsWhichDoNotHaveExpectedMethodsCalls(
				SPDisposeCheckIdentifiers.SPDisposeCheckID_160,
				target, 
				"Microsoft.SharePoint.SPFile", 
				"GetLimitedWebPartManager", 
				"get_Web"
				)
			) {
			  	// A flagged method shown as "Pages.Copy()" gives "Dispose SPWeb created by
			  	// SPLimitedWebPartManager in Pages.Copy().".
			  	string msg = string.Format(this.MessageTemplate(), method.FormattedForMessage);
				// A manager returned from the method may have its Web disposed by the caller, so
				// the finding is kept and the message starts with a note.
				if (InternalDisposeCheck.InstructionIsReturnValue(method)) {
					msg = "NOTE: This disposable object was returned from the method and can likely be ignored as long as the type is disposed in the caller. " + msg;
				}
				Notify(target, msg, method.ImproveSummary(target.GetSummary()), notifications, method.GetSuppressMessageInfo());
			} 
		}
	}
}
