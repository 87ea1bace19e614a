/*
 * Warns when Dispose is called on the web obtained from SPItemEventProperties.Web in an assembly
 * that references SharePoint. Because only one accessor is involved, the helper overload that
 * takes a single getter name is used, with identifier 610 and Dispose as the flagged call. Each
 * instruction it returns is turned into one warning.
 */
using System;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Rules.MemoryDisposal
{
    // Visit fills the {0} in Message with the location of each offending Dispose call.
    [RuleMetadata(typeof(MemoryDisposalGroup), CheckId = "SPC110233", DisplayName = "Do not dispose SPItemEventProperties.Web", Description = "The SPWeb object in SPItemEventProperties (e.g. used in a SPItemEventReceiver) should not be disposed.", DefaultSeverity = Severity.Warning, Message = "Do not dispose SPItemEventProperties.Web in {0}.", Remarks = "Rule relates to SPDisposeCheckId 'SPDisposeCheckID_610'. To ignore this rule add the attribute '[SPDisposeCheckIgnore(SPDisposeCheckID.SPDisposeCheckID_610, \"Caller will dispose\")]' to your method.", Resolution = "Do not call Dispose on SPItemEventProperties.Web. See sample: \r\n<strong>Bad Practice</strong> \r\n<code>public class ItemEventReceiver : SPItemEventReceiver \r\n{ \r\n  public override void ItemAdded(SPItemEventProperties properties) \r\n  { \r\n    SPWeb web = properties.Web; \r\n    web.Dispose(); // DO NOT DO THIS. \r\n  } \r\n} \r\n</code>", SharePointVersion = new[] { "12", "14", "15", "16" }, Links = new[] { "SharePoint 2007/2010 'Do Not Dispose Guidance' + SPDisposeCheck", "http://blogs.msdn.com/b/rogerla/archive/2009/11/30/sharepoint-2007-2010-do-not-dispose-guidance-spdisposecheck.aspx?Redirected=true", "Best Practices: Using Disposable Windows SharePoint Services Objects", "http://msdn.microsoft.com/en-us/library/aa973248.aspx#sharepointobjmodel__spwebobjects", "SharePoint 2007 and WSS 3.0 Dispose Patterns by Example", "http://blogs.msdn.com/b/rogerla/archive/2008/02/12/sharepoint-2007-and-wss-3-0-dispose-patterns-by-example.aspx" })]
    public class DoNotDisposeSPItemEventPropertiesWeb : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // An assembly without a SharePoint reference is skipped entirely and gets no
            // notifications.
            if (!target.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // One getter name is passed instead of an array, because the web is read straight off
            // the properties object; Dispose on it is the flagged call, tagged with check 610.
            var codeInstructions = InternalDisposeCheck.GetObjectsWhichHaveUnexpectedMethodsCalls(
                SPDisposeCheckIdentifiers.SPDisposeCheckID_610,
                target,
                "Microsoft.SharePoint.SPItemEventProperties",
                "get_Web",
                "Dispose");

            foreach (var codeInstruction in codeInstructions)
            {
                // The template's single {0} takes the instruction's formatted location text.
                var message = String.Format(this.MessageTemplate(), codeInstruction.FormattedForMessage);
                // The summary includes line numbers and is narrowed to this instruction, and the
                // suppression details are attached to the notification.
                this.Notify(target, message, codeInstruction.ImproveSummary(target.GetSummary(withLineInfo: true)), notifications, codeInstruction.GetSuppressMessageInfo());
            }
        }
    }
}
