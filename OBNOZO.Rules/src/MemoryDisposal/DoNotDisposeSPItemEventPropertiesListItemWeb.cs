/*
 * Warns when Dispose is called on the web reached from SPItemEventProperties through ListItem and
 * then Web. After confirming a SharePoint reference, it passes identifier 615, the properties
 * type, the two-accessor chain and the flagged call name to the helper. It emits one warning per
 * returned instruction.
 */
using System;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Rules.MemoryDisposal
{
    // Message has one {0} slot, which is filled with each match's location when the warning is
    // raised.
    [RuleMetadata(typeof(MemoryDisposalGroup), CheckId = "SPC110234", DisplayName = "Do not dispose SPItemEventProperties.ListItem.Web", Description = "The object in SPItemEventProperties.ListItem.Web (e.g. used in a SPItemEventReceiver) should not be disposed.", DefaultSeverity = Severity.Warning, Message = "Do not dispose SPItemEventProperties.ListItem.Web in {0}.", Remarks = "Rule relates to SPDisposeCheckId 'SPDisposeCheckID_615'. To ignore this rule add the attribute '[SPDisposeCheckIgnore(SPDisposeCheckID.SPDisposeCheckID_615, \"Caller will dispose\")]' to your method.", Resolution = "Do not call Dispose on SPItemEventProperties.ListItem.Web. See sample: \r\n<strong>Bad Practice</strong> \r\n<code>public class ItemEventReceiver : SPItemEventReceiver \r\n{ \r\n  public override void ItemAdded(SPItemEventProperties properties) \r\n  { \r\n     SPWeb web = properties.ListItem.Web; \r\n     web.Dispose(); // DO NOT DO THIS. \r\n  }\r\n} \r\n</code>", SharePointVersion = new[] { "12", "14", "15", "16" }, Links = new[] { "SharePoint 2007/2010 'Do Not Dispose Guidance' + SPDisposeCheck", "http://blogs.msdn.com/b/rogerla/archive/2009/11/30/sharepoint-2007-2010-do-not-dispose-guidance-spdisposecheck.aspx?Redirected=true", "Best Practices: Using Disposable Windows SharePoint Services Objects", "http://msdn.microsoft.com/en-us/library/aa973248.aspx#sharepointobjmodel__spwebobjects", "SharePoint 2007 and WSS 3.0 Dispose Patterns by Example", "http://blogs.msdn.com/b/rogerla/archive/2008/02/12/sharepoint-2007-and-wss-3-0-dispose-patterns-by-example.aspx" })]
    public class DoNotDisposeSPItemEventPropertiesListItemWeb : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // With no SharePoint reference in the assembly, Visit ends here and adds no
            // notifications.
            if (!target.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // ListItem is read first and then Web. This sets it apart from the plain Web rule,
            // which passes only get_Web, and from the ListItem.Web.Site rule, which adds get_Site.
            var expectedMethods = new[] { "get_ListItem", "get_Web" };

            // The helper matches Dispose on the web this chain yields and tags findings with check
            // 615.
            var codeInstructions = InternalDisposeCheck.GetObjectsWhichHaveUnexpectedMethodsCalls(
                SPDisposeCheckIdentifiers.SPDisposeCheckID_615,
                target,
                "Microsoft.SharePoint.SPItemEventProperties",
                expectedMethods,
                "Dispose");

            foreach (var codeInstruction in codeInstructions)
            {
                // The template is formatted with the instruction's display text, so each warning
                // names its own location.
                var message = String.Format(this.MessageTemplate(), codeInstruction.FormattedForMessage);
                // The summary from the assembly, with line numbers, is narrowed to the
                // instruction, and the suppression info is passed along for the ignore attribute.
                this.Notify(target, message, codeInstruction.ImproveSummary(target.GetSummary(withLineInfo: true)), notifications, codeInstruction.GetSuppressMessageInfo());
            }
        }

    }
}
