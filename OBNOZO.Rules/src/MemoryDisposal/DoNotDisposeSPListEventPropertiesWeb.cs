/*
 * Warns when Dispose is called on the web obtained from SPListEventProperties.Web in assemblies
 * that reference SharePoint. It uses the single-getter helper overload with identifier 600, the
 * list-event properties type, get_Web and Dispose. It then reports each returned instruction as
 * one warning.
 */
using System;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Rules.MemoryDisposal
{
    // Visit fills the {0} in Message, and the default severity is Warning.
    [RuleMetadata(typeof(MemoryDisposalGroup), CheckId = "SPC110231", DisplayName = "Do not dispose SPListEventProperties.Web", Description = "The SPWeb object in SPListEventProperties (e.g. used in a SPListEventReceiver) should not be disposed.", DefaultSeverity = Severity.Warning, Message = "Do not dispose SPListEventProperties.Web in {0}.", Remarks = "Rule relates to SPDisposeCheckId 'SPDisposeCheckID_600'. To ignore this rule add the attribute '[SPDisposeCheckIgnore(SPDisposeCheckID.SPDisposeCheckID_600, \"Caller will dispose\")]' to your method.", Resolution = "Do not call Dispose on SPListEventProperties.Web. See sample: \r\n<strong>Bad Practice</strong> \r\n<code>public class ListEventReceiver : SPListEventReceiver \r\n{ \r\n  public override void FieldAdded(SPListEventProperties properties) \r\n  { \r\n    properties.Web.Dispose(); // DO NOT DO THIS. \r\n  } \r\n} \r\n</code>", SharePointVersion = new[] { "12", "14", "15", "16" }, Links = new[] { "SharePoint 2007/2010 'Do Not Dispose Guidance' + SPDisposeCheck", "http://blogs.msdn.com/b/rogerla/archive/2009/11/30/sharepoint-2007-2010-do-not-dispose-guidance-spdisposecheck.aspx?Redirected=true", "Best Practices: Using Disposable Windows SharePoint Services Objects", "http://msdn.microsoft.com/en-us/library/aa973248.aspx#sharepointobjmodel__spwebobjects", "SharePoint 2007 and WSS 3.0 Dispose Patterns by Example", "http://blogs.msdn.com/b/rogerla/archive/2008/02/12/sharepoint-2007-and-wss-3-0-dispose-patterns-by-example.aspx" })]
    public class DoNotDisposeSPListEventPropertiesWeb : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // This guard skips assemblies with no SharePoint reference, and they yield no
            // notifications.
            if (!target.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // The type name limits matches to webs read from SPListEventProperties, and Dispose on
            // such a web is reported under check 600.
            var codeInstructions = InternalDisposeCheck.GetObjectsWhichHaveUnexpectedMethodsCalls(
                SPDisposeCheckIdentifiers.SPDisposeCheckID_600,
                target,
                "Microsoft.SharePoint.SPListEventProperties",
                "get_Web",
                "Dispose");

            foreach (var codeInstruction in codeInstructions)
            {
                // The instruction's formatted location is placed into the template's single {0}
                // slot.
                var message = String.Format(this.MessageTemplate(), codeInstruction.FormattedForMessage);
                // Each warning carries a summary narrowed to the offending line, together with the
                // suppression details for that instruction.
                this.Notify(target, message, codeInstruction.ImproveSummary(target.GetSummary(withLineInfo: true)), notifications, codeInstruction.GetSuppressMessageInfo());
            }
        }
    }
}
