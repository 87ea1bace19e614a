/*
 * Scans a compiled assembly for places where the site collection returned by the UserProfile
 * PersonalSite property is read but never disposed, and reports one warning for each place found.
 * Visit first returns early for assemblies without a SharePoint reference. It then asks
 * InternalDisposeCheck for the offending calls and turns each one into a notification built from
 * the Message template. A finding whose object is handed back to the caller is still reported, but
 * the message starts with a note that the caller may own the disposal.
 */
using ICSharpCode.NRefactory.CSharp;

using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.MemoryDisposal
{
	// Message has a single placeholder, {0}, which Visit fills with the flagged method. The
	// suppression ID named in Remarks, SPDisposeCheckID_400, is the same ID passed to the helper
	// in Visit, so changing one means changing the other.
	[RuleMetadata(typeof(MemoryDisposalGroup),
		CheckId = "SPC110281",
		DisplayName = "Dispose SPSite created with UserProfiles.PersonalSite",
		Description = "The Microsoft.Office.Server.UserProfiles.PersonalSite returns an SPSite object that must be disposed.",
		DefaultSeverity = Severity.Warning,
		SharePointVersion = new[] {"12", "14", "15", "16"},
		Message = "Dispose created SPSite in {0}.",
		Remarks = "Rule relates to SPDisposeCheckId 'SPDisposeCheckID_400'. To ignore this rule add the attribute '[SPDisposeCheckIgnore(SPDisposeCheckID.SPDisposeCheckID_400, \"Caller will dispose\")]' to your method.",
		Resolution =
			"The Microsoft.Office.Server.UserProfiles.PersonalSite returns an SPSite object that must be disposed. See sample from MSDN: \r\n<strong>Bad Practice</strong> \r\n<code>void PersonalSiteLeak() \r\n{ \r\n  // Open a site collection. \r\n  using (SPSite siteCollection = new SPSite(\"http://moss\")) \r\n  { \r\n    UserProfileManager profileManager = new UserProfileManager(ServerContext.GetContext(siteCollection)); \r\n    UserProfile profile = profileManager.GetUserProfile(\"domain\\username\"); \r\n    SPSite personalSite = profile.PersonalSite;    // Will leak. \r\n  } \r\n} \r\n</code> \r\n<strong>Good Practice</strong> \r\n<code>void PersonalSiteNoLeak() \r\n{ \r\n  // Open a site collection. \r\n  (SPSite siteCollection = new SPSite(\"http://moss\")) \r\n  { \r\n    UserProfileManager profileManager = new UserProfileManager(ServerContext.GetContext(siteCollection)); \r\n    UserProfile profile = profileManager.GetUserProfile(\"domain\\username\"); \r\n    using (SPSite personalSite = profile.PersonalSite) \r\n    { \r\n      // ... \r\n    } \r\n  } \r\n} \r\n</code>",
		Links =
			new[] {
				"Best Practices: Using Disposable Windows SharePoint Services Objects",
				"http://msdn.microsoft.com/en-us/library/aa973248.aspx#sharepointobjmodel__spsiterootweb",
				"SharePoint 2007 and WSS 3.0 Dispose Patterns by Example",
				"http://blogs.msdn.com/b/rogerla/archive/2008/02/12/sharepoint-2007-and-wss-3-0-dispose-patterns-by-example.aspx"
		})]
	public class DisposeSPSiteCreatedByUserProfilesPersonalSite : Rule<AssemblyFile>
	{
		public override void Visit(AssemblyFile target, NotificationCollection notifications)
		{
		    if (!target.AssemblyReferencesSharePointAssembly())
		    {
		        return;
		    }
			// PersonalSite is a property, so in compiled code the call to match is its getter,
			// get_PersonalSite; a search for plain "PersonalSite" would match nothing.
			foreach (var method in InternalDisposeCheck.GetUndisposedMethodsCalls(
				SPDisposeCheckIdentifiers.SPDisposeCheckID_400,
				target,
				"Microsoft.Office.Server.UserProfiles.UserProfile",
				"get_PersonalSite"
				)
			) {
					// With a FormattedForMessage of "Demo.Load()", the template yields "Dispose
					// created SPSite in Demo.Load().".
					string msg = string.Format(this.MessageTemplate(), method.FormattedForMessage);
					// The note is added to the front of the message and the finding is kept, so
					// the user still sees it and decides.
					if (InternalDisposeCheck.InstructionIsReturnValue(method)) {
						msg = "NOTE: This disposable object was returned from the method and can likely be ignored as long as the type is disposed in the caller. " + msg;
					}
					Notify(target, msg, method.ImproveSummary(target.GetSummary()), notifications, method.GetSuppressMessageInfo());
				}  
		}
	}
}
