/*
 * Warns when an assembly that references SharePoint calls Dispose on the object reached from
 * SPFeatureReceiverProperties through Feature and then Parent. Visit first checks the assembly
 * reference. It then gives the dispose-check helper four things: identifier 630, the declaring
 * type name, the getter chain and the name of the call to flag. Each instruction the helper
 * returns becomes one warning, with a formatted message, a summary that points at the line, and
 * suppression details.
 */
using System;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Rules.MemoryDisposal
{
    [RuleMetadata(typeof(MemoryDisposalGroup), CheckId = "SPC110237", DisplayName = "Do not dispose SPFeatureReceiverProperties.Feature.Parent", Description = "The object in SPFeatureReceiverProperties.Feature.Parent (e.g. used in a SPFeatureReceiver) should not be disposed.", DefaultSeverity = Severity.Warning, Message = "Do not dispose SPFeatureReceiverProperties.Feature.Parent in {0}.", Remarks = "Rule relates to SPDisposeCheckId 'SPDisposeCheckID_630'. To ignore this rule add the attribute '[SPDisposeCheckIgnore(SPDisposeCheckID.SPDisposeCheckID_630, \"Caller will dispose\")]' to your method.", Resolution = "Do not call Dispose on SPFeatureReceiverProperties.Feature.Parent (which is either SPWeb, SPSite etc.). See sample: \r\n<strong>Bad Practice</strong> \r\n<code>public class FeatureReceiver : SPFeatureReceiver \r\n{ \r\n  public override void FeatureActivated(SPFeatureReceiverProperties properties)\r\n  { \r\n    SPWeb web = properties.Feature.Parent as SPWeb;\r\n    web.Dispose(); // DO NOT DO THIS.\r\n  }\r\n} \r\n</code>", SharePointVersion = new[] { "12", "14", "15", "16" }, Links = new[] { "SharePoint 2007/2010 'Do Not Dispose Guidance' + SPDisposeCheck", "http://blogs.msdn.com/b/rogerla/archive/2009/11/30/sharepoint-2007-2010-do-not-dispose-guidance-spdisposecheck.aspx?Redirected=true", "Best Practices: Using Disposable Windows SharePoint Services Objects", "http://msdn.microsoft.com/en-us/library/aa973248.aspx#sharepointobjmodel__spwebobjects", "SharePoint 2007 and WSS 3.0 Dispose Patterns by Example", "http://blogs.msdn.com/b/rogerla/archive/2008/02/12/sharepoint-2007-and-wss-3-0-dispose-patterns-by-example.aspx" })]
    public class DoNotDisposeSPFeatureReceiverPropertiesFeatureParent : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // An assembly with no SharePoint reference cannot use these types, so the whole scan
            // is skipped and nothing is added to notifications.
            if (!target.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // These are the accessor names behind Feature and Parent, in the order they are read,
            // so the match follows properties.Feature.Parent rather than either property alone.
            var expectedMethods = new[] { "get_Feature", "get_Parent" };

            // Dispose is the call treated as unexpected on the object the chain reaches, and the
            // identifier links every finding to check 630.
            var codeInstructions = InternalDisposeCheck.GetObjectsWhichHaveUnexpectedMethodsCalls(
                SPDisposeCheckIdentifiers.SPDisposeCheckID_630,
                target,
                "Microsoft.SharePoint.SPFeatureReceiverProperties",
                expectedMethods,
                "Dispose");

            foreach (var codeInstruction in codeInstructions)
            {
                // The template is formatted with one argument, so its {0} slot receives the
                // instruction's display text for where the Dispose call sits.
                var message = String.Format(this.MessageTemplate(), codeInstruction.FormattedForMessage);
                // The assembly summary, taken with line numbers, is narrowed by the instruction to
                // the offending call, and the suppression info travels with the warning for the
                // ignore attribute the Remarks describe.
                this.Notify(target, message, codeInstruction.ImproveSummary(target.GetSummary(withLineInfo: true)), notifications, codeInstruction.GetSuppressMessageInfo());
            }
        }
    }
}
