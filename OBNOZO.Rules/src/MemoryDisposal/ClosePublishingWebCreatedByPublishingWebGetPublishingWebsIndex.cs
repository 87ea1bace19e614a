/*
 * Looks for PublishingWeb objects taken out of a PublishingWebCollection that never have Close
 * called on them, and reports each as a warning. After the SharePoint-reference check, the
 * collection-aware helper GetUndisposedMethodsCallsInCollection is given the collection type, a
 * second type name, the element type and the required call. Each result it yields becomes one
 * notification, and a result whose object is returned from the method gets a leading note. Per the
 * Description, PublishingWeb objects from GetPublishingWeb alone need no Close, so only elements
 * of the collection are checked here.
 */
using ICSharpCode.NRefactory.CSharp;

using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.MemoryDisposal
{
	// The display name mentions the index operator and the Description mentions enumeration. Both
	// describe elements obtained from the collection returned by GetPublishingWebs.
	[RuleMetadata(typeof(MemoryDisposalGroup),
		CheckId = "SPC110261",
		DisplayName = "Close PublishingWeb created by PublishingWeb.GetPublishingWebs[] index operator",
		Description = "The GetPublishingWebs method of the PublishingWeb class returns a PublishingWebCollection object. You must call the Close method on each enumerated innerPubWeb object. When you are calling only the GetPublishingWeb method, you are not required to call Close.",
		DefaultSeverity = Severity.Warning,
		SharePointVersion = new[] {"12", "14", "15", "16"},
		Message = "Close PublishingWeb created by PublishingWeb.GetPublishingWebs in {0}.",
		Remarks = "Rule relates to SPDisposeCheckId 'SPDisposeCheckID_300'. To ignore this rule add the attribute '[SPDisposeCheckIgnore(SPDisposeCheckID.SPDisposeCheckID_300, \"Caller will dispose\")]' to your method.",
		Resolution =
			"The GetPublishingWebs method of the PublishingWeb class returns a PublishingWebCollection object. You must call the Close method on each enumerated innerPubWeb object. When you are calling only the GetPublishingWeb method, you are not required to call Close. See sample from MSDN: \r\n<strong>Bad Practice</strong> \r\n<code>void PublishingWebCollectionLeak() \r\n{ \r\n  using (SPSite siteCollection = new SPSite(\"http://moss\")) \r\n  { \r\n    using (SPWeb web = siteCollection.OpenWeb()) \r\n    { \r\n      // Passing in SPWeb object that you own, no dispose needed on \r\n      // outerPubWeb. \r\n      PublishingWeb outerPubWeb = PublishingWeb.GetPublishingWeb(web); \r\n       \r\n      PublishingWebCollection pubWebCollection = outerPubWeb.GetPublishingWebs(); \r\n      foreach (PublishingWeb innerPubWeb in pubWebCollection) \r\n      { \r\n        // innerPubWeb leak. \r\n      } \r\n      // PublishingWeb will leak for each innerPubWeb referenced \r\n    } // SPWeb object web.Dispose() automatically called. \r\n  } // SPSite object siteCollection.Dispose() automatically called. \r\n} \r\n</code> \r\n<strong>Good Practice</strong> \r\n<code>void PublishingWebCollectionNoLeak() \r\n{ \r\n  using (SPSite siteCollection = new SPSite(\"http://moss\")) \r\n  { \r\n    using (SPWeb web = siteCollection.OpenWeb()) \r\n    { \r\n      // Passing in SPWeb object that you own, no dispose needed on \r\n      // outerPubWeb. \r\n      PublishingWeb outerPubWeb = PublishingWeb.GetPublishingWeb(web); \r\n      PublishingWebCollection pubWebCollection = outerPubWeb.GetPublishingWebs(); \r\n      foreach (PublishingWeb innerPubWeb in pubWebCollection) \r\n      { \r\n        try \r\n        { \r\n          // ... \r\n        } \r\n        finally \r\n        { \r\n          if(innerPubWeb != null) \r\n            innerPubWeb.Close(); \r\n        } \r\n      } \r\n    }  // SPWeb object web.Dispose() automatically called. \r\n  } // SPSite object siteCollection.Dispose() automatically called. \r\n} \r\n</code>",
		Links =
			new[] {
				"Best Practices: Using Disposable Windows SharePoint Services Objects",
				"http://msdn.microsoft.com/en-us/library/aa973248.aspx#sharepointobjmodel__spsiteobjects",
				"SharePoint 2007 and WSS 3.0 Dispose Patterns by Example",
				"http://blogs.msdn.com/b/rogerla/archive/2008/02/12/sharepoint-2007-and-wss-3-0-dispose-patterns-by-example.aspx"
		})]
	public class ClosePublishingWebCreatedByPublishingWebGetPublishingWebsIndex : Rule<AssemblyFile>
	{
		// Visit runs once per assembly and only adds entries to notifications.
		public override void Visit(AssemblyFile target, NotificationCollection notifications)
		{
		    // Without a SharePoint reference the assembly cannot contain a
		    // PublishingWebCollection, so the method returns before any scan.
		    if (!target.AssemblyReferencesSharePointAssembly())
		    {
		        return;
		    }
			// Three type names go in: the collection, a second type from the same namespace, and
			// the element type whose instances are checked. The last string is the call each
			// element must receive. Changing the element type or "Close" changes what counts as
			// released, and SPDisposeCheckID_300 has to match the ID given in Remarks.
			foreach (var method in InternalDisposeCheck.GetUndisposedMethodsCallsInCollection(
				SPDisposeCheckIdentifiers.SPDisposeCheckID_300,
				target,
				"Microsoft.SharePoint.Publishing.PublishingWebCollection",
				"Microsoft.SharePoint.Publishing.CollectionBase",
				"Microsoft.SharePoint.Publishing.PublishingWeb",
				"Close"
				)
			) {
			  	// For a method shown as "Pages.Walk()", this gives "Close PublishingWeb created by
			  	// PublishingWeb.GetPublishingWebs in Pages.Walk().".
			  	string msg = string.Format(this.MessageTemplate(), method.FormattedForMessage);
				// A returned element may be closed by the caller, so the finding is kept but
				// marked with a leading note.
				if (InternalDisposeCheck.InstructionIsReturnValue(method)) {
					msg = "NOTE: This disposable object was returned from the method and can likely be ignored as long as the type is disposed in the caller. " + msg;
				}
				// One notification is raised per yielded item, carrying the refined summary and
				// the suppression information of that method.
				Notify(target, msg, method.ImproveSummary(target.GetSummary()), notifications, method.GetSuppressMessageInfo());
			} 
		}
	}
}
