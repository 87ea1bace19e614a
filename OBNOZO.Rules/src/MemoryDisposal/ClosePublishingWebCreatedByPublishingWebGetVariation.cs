/*
 * Reports each method in a compiled assembly that obtains a PublishingWeb from
 * PublishingWeb.GetVariation without a later Close call on it. The rule is skipped for assemblies
 * that do not reference SharePoint. For the rest, InternalDisposeCheck receives the creating type
 * and method plus the call that must follow, and every object it yields becomes one warning.
 * Objects passed back to the caller are still reported, with a leading note rather than being left
 * out.
 */
using ICSharpCode.NRefactory.CSharp;

using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.MemoryDisposal
{
	// Remarks and the helper call in Visit both use SPDisposeCheckID_320. If one changes without
	// the other, the ignore attribute suggested in Remarks names a different check from the one
	// this rule runs.
	[RuleMetadata(typeof(MemoryDisposalGroup),
		CheckId = "SPC110262",
		DisplayName = "Close PublishingWeb created by PublishingWeb.GetVariation ",
		Description = "The Microsoft.SharePoint.Publishing.PublishingWeb.GetVariation method returns a PublishingWeb object that must be closed.",
		DefaultSeverity = Severity.Warning,
		SharePointVersion = new[] {"12", "14", "15", "16"},
		Message = "Close PublishingWeb created by PublishingWeb.GetVariation  in {0}.",
		Remarks = "Rule relates to SPDisposeCheckId 'SPDisposeCheckID_320'. To ignore this rule add the attribute '[SPDisposeCheckIgnore(SPDisposeCheckID.SPDisposeCheckID_320, \"Caller will dispose\")]' to your method.",
		Resolution =
			"The Microsoft.SharePoint.Publishing.PublishingWeb.GetVariation method returns a PublishingWeb object that must be closed. See sample from MSDN: \r\n<strong>Bad Practice</strong> \r\n<code>void GetVariationLeak() \r\n{ \r\n  using (SPSite siteCollection = new SPSite(\"http://moss\")) \r\n  { \r\n    using (SPWeb web = siteCollection.OpenWeb()) \r\n    { \r\n      PublishingWeb publishingWeb = PublishingWeb.GetPublishingWeb(web);  // Passing in SPWeb object, so no Close() needed \r\n      VariationLabel variationLabel = Variations.Current.UserAccessibleLabels[0]; \r\n      PublishingWeb variationPublishingWeb = publishingWeb.GetVariation(variationLabel);  // Must be Closed(). \r\n      // ... \r\n    } // SPWeb object outerWeb.Dispose() automatically called. \r\n  }  // SPSite object siteCollection.Dispose() automatically called.  \r\n} \r\n</code> \r\n<strong>Good Practice</strong> \r\n<code>void GetVariationNoLeak() \r\n{ \r\n  using (SPSite siteCollection = new SPSite(\"http://moss\")) \r\n  { \r\n    using (SPWeb web = siteCollection.OpenWeb()) \r\n    { \r\n      PublishingWeb variationPublishingWeb = null; \r\n      try \r\n      { \r\n        PublishingWeb publishingWeb = PublishingWeb.GetPublishingWeb(web);  // Passing in SPWeb object, so no Close() needed. \r\n        VariationLabel variationLabel = Variations.Current.UserAccessibleLabels[0]; \r\n        variationPublishingWeb = publishingWeb.GetVariation(variationLabel);  // Must be Closed(). \r\n        // ... \r\n      } \r\n      finally \r\n      { \r\n        if(variationPublishingWeb != null) \r\n          variationPublishingWeb.Close(); \r\n      } \r\n    } // SPWeb object web.Dispose() automatically called. \r\n  }  // SPSite object siteCollection.Dispose() automatically called.  \r\n} \r\n</code>",
		Links =
			new[] {
				"Best Practices: Using Disposable Windows SharePoint Services Objects",
				"http://msdn.microsoft.com/en-us/library/aa973248.aspx#sharepointobjmodel__spsiteobjects",
				"SharePoint 2007 and WSS 3.0 Dispose Patterns by Example",
				"http://blogs.msdn.com/b/rogerla/archive/2008/02/12/sharepoint-2007-and-wss-3-0-dispose-patterns-by-example.aspx"
		})]
	public class ClosePublishingWebCreatedByPublishingWebGetVariation : Rule<AssemblyFile>
	{
		// Visit only adds to notifications and returns nothing, so an assembly with no matches
		// leaves the collection as it was.
		public override void Visit(AssemblyFile target, NotificationCollection notifications)
		{
		    // An assembly with no SharePoint reference cannot call PublishingWeb, so the scan is
		    // skipped for it and nothing is reported.
		    if (!target.AssemblyReferencesSharePointAssembly())
		    {
		        return;
		    }
			// GetVariation is an ordinary method rather than a property getter, so its name is
			// matched as written. The required follow-up is Close rather than Dispose, because
			// that is how these PublishingWeb objects are released.
			foreach (var method in InternalDisposeCheck.GetObjectsWhichDoNotHaveExpectedMethodsCalls(
				SPDisposeCheckIdentifiers.SPDisposeCheckID_320,
				target,
				"Microsoft.SharePoint.Publishing.PublishingWeb",
				"GetVariation",
				"Close"
				)
			) {
			  	// For a flagged method shown as "Site.Build()", the message reads "Close
			  	// PublishingWeb created by PublishingWeb.GetVariation  in Site.Build().". The
			  	// double space comes from the Message template itself.
			  	string msg = string.Format(this.MessageTemplate(), method.FormattedForMessage);
				if (InternalDisposeCheck.InstructionIsReturnValue(method)) {
					msg = "NOTE: This disposable object was returned from the method and can likely be ignored as long as the type is disposed in the caller. " + msg;
				}
				// The target's summary is refined for the flagged method, and the method's
				// suppression information travels with the finding.
				Notify(target, msg, method.ImproveSummary(target.GetSummary()), notifications, method.GetSuppressMessageInfo());
			} 
		}
	}
}
