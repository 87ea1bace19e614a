/*
 * Warns when Dispose is called on the site object reached from SPItemEventProperties through
 * ListItem, then Web, then Site. After the SharePoint-reference guard, it hands the helper
 * identifier 625, the properties type, the three-step getter chain and the flagged call name.
 * Every instruction returned becomes its own warning, so two offending calls in one method give
 * two notifications.
 */
using System;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Rules.MemoryDisposal
{
    // Severity defaults to Warning, and Visit fills the {0} in Message with the location of each
    // match.
    [RuleMetadata(typeof(MemoryDisposalGroup), CheckId = "SPC110236", DisplayName = "Do not dispose SPItemEventProperties.ListItem.Web.Site", Description = "The object in SPItemEventProperties.ListItem.Web.Site (e.g. used in a SPItemEventReceiver) should not be disposed.", DefaultSeverity = Severity.Warning, Message = "Do not dispose SPItemEventProperties.ListItem.Web.Site in {0}.", Remarks = "Rule relates to SPDisposeCheckId 'SPDisposeCheckID_625'. To ignore this rule add the attribute '[SPDisposeCheckIgnore(SPDisposeCheckID.SPDisposeCheckID_625, \"Caller will dispose\")]' to your method.", Resolution = "Do not call Dispose on SPItemEventProperties.ListItem.Web. See sample: \r\n<strong>Bad Practice</strong> \r\n<code>public class ItemEventReceiver : SPItemEventReceiver \r\n{ \r\n  public override void ItemAdded(SPItemEventProperties properties) \r\n  { \r\n     SPSite site = properties.ListItem.Web.Site; \r\n     site.Dispose(); // DO NOT DO THIS. \r\n  }\r\n} \r\n</code>", SharePointVersion = new[] { "12", "14", "15", "16" }, Links = new[] { "SharePoint 2007/2010 'Do Not Dispose Guidance' + SPDisposeCheck", "http://blogs.msdn.com/b/rogerla/archive/2009/11/30/sharepoint-2007-2010-do-not-dispose-guidance-spdisposecheck.aspx?Redirected=true", "Best Practices: Using Disposable Windows SharePoint Services Objects", "http://msdn.microsoft.com/en-us/library/aa973248.aspx#sharepointobjmodel__spwebobjects", "SharePoint 2007 and WSS 3.0 Dispose Patterns by Example", "http://blogs.msdn.com/b/rogerla/archive/2008/02/12/sharepoint-2007-and-wss-3-0-dispose-patterns-by-example.aspx" })]
    public class DoNotDisposeSPItemEventPropertiesListItemWebSite : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // If the assembly has no SharePoint reference, Visit returns before any scanning and
            // adds no notifications.
            if (!target.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // Three accessors in read order, so properties.ListItem.Web.Site matches. This chain
            // is longer than the Web.Site rule's chain because ListItem is read first.
            var expectedMethods = new[] { "get_ListItem", "get_Web", "get_Site" };

            // The helper looks for Dispose on whatever the chain yields and tags results with
            // check 625.
            var codeInstructions = InternalDisposeCheck.GetObjectsWhichHaveUnexpectedMethodsCalls(
                SPDisposeCheckIdentifiers.SPDisposeCheckID_625,
                target,
                "Microsoft.SharePoint.SPItemEventProperties",
                expectedMethods,
                "Dispose");

            foreach (var codeInstruction in codeInstructions)
            {
                // This builds the user-facing text, for example "Do not dispose
                // SPItemEventProperties.ListItem.Web.Site in " followed by the instruction's
                // location text and a full stop.
                var message = String.Format(this.MessageTemplate(), codeInstruction.FormattedForMessage);
                // The summary carries line numbers and is narrowed to this instruction, and the
                // suppression details go along with each notification.
                this.Notify(target, message, codeInstruction.ImproveSummary(target.GetSummary(withLineInfo: true)), notifications, codeInstruction.GetSuppressMessageInfo());
            }
        }

    }
}
