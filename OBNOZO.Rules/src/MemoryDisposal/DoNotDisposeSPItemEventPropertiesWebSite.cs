/*
 * Warns when Dispose is called on the site object reached from SPItemEventProperties through Web
 * and then Site. The rule runs only on assemblies that reference SharePoint. It passes identifier
 * 620, the properties type, the Web/Site getter chain and the flagged call name to the shared
 * helper, and it reports each returned instruction as a separate warning.
 */
using System;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Rules.MemoryDisposal
{
    [RuleMetadata(typeof(MemoryDisposalGroup), CheckId = "SPC110235", DisplayName = "Do not dispose SPItemEventProperties.Web.Site", Description = "The object in SPItemEventProperties.Web.Site (e.g. used in a SPItemEventReceiver) should not be disposed.", DefaultSeverity = Severity.Warning, Message = "Do not dispose SPItemEventProperties.Web.Site in {0}.", Remarks = "Rule relates to SPDisposeCheckId 'SPDisposeCheckID_620'. To ignore this rule add the attribute '[SPDisposeCheckIgnore(SPDisposeCheckID.SPDisposeCheckID_620, \"Caller will dispose\")]' to your method.", Resolution = "Do not call Dispose on SPItemEventProperties.Web.Site. See sample: \r\n<strong>Bad Practice</strong> \r\n<code>public class ItemEventReceiver : SPItemEventReceiver \r\n{ \r\n  public override void ItemAdded(SPItemEventProperties properties) \r\n  { \r\n     SPSite site = properties.Web.Site; \r\n     site.Dispose(); // DO NOT DO THIS. \r\n  }\r\n} \r\n</code>", SharePointVersion = new[] { "12", "14", "15", "16" }, Links = new[] { "SharePoint 2007/2010 'Do Not Dispose Guidance' + SPDisposeCheck", "http://blogs.msdn.com/b/rogerla/archive/2009/11/30/sharepoint-2007-2010-do-not-dispose-guidance-spdisposecheck.aspx?Redirected=true", "Best Practices: Using Disposable Windows SharePoint Services Objects", "http://msdn.microsoft.com/en-us/library/aa973248.aspx#sharepointobjmodel__spwebobjects", "SharePoint 2007 and WSS 3.0 Dispose Patterns by Example", "http://blogs.msdn.com/b/rogerla/archive/2008/02/12/sharepoint-2007-and-wss-3-0-dispose-patterns-by-example.aspx" })]
    public class DoNotDisposeSPItemEventPropertiesWebSite : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // This guard keeps the scan off assemblies with no SharePoint reference, and such
            // assemblies produce no warnings.
            if (!target.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // The chain is Web then Site, read directly from the properties object. The
            // ListItem.Web.Site rule covers the path through ListItem, which starts with
            // get_ListItem.
            var expectedMethods = new[] { "get_Web", "get_Site" };

            // Dispose is the call flagged on the site the chain reaches, and findings carry check
            // identifier 620.
            var codeInstructions = InternalDisposeCheck.GetObjectsWhichHaveUnexpectedMethodsCalls(
                SPDisposeCheckIdentifiers.SPDisposeCheckID_620,
                target,
                "Microsoft.SharePoint.SPItemEventProperties",
                expectedMethods,
                "Dispose");

            foreach (var codeInstruction in codeInstructions)
            {
                // The single {0} in the template receives the instruction's formatted location.
                var message = String.Format(this.MessageTemplate(), codeInstruction.FormattedForMessage);
                // Each finding is reported against the same assembly target, with a summary
                // narrowed to its line and suppression information attached.
                this.Notify(target, message, codeInstruction.ImproveSummary(target.GetSummary(withLineInfo: true)), notifications, codeInstruction.GetSuppressMessageInfo());
            }
        }
    }
}
