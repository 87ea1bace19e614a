/*
 * Warns when Dispose is called on the web obtained from SPWebEventProperties.Web, scanning only
 * assemblies that reference SharePoint. The single-getter helper overload receives identifier 605,
 * the properties type name, get_Web and Dispose. Each returned instruction becomes its own
 * formatted warning with a located summary.
 */
using System;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Rules.MemoryDisposal
{
    // The default severity is Warning, and the {0} in Message is filled with each match's
    // location.
    [RuleMetadata(typeof(MemoryDisposalGroup), CheckId = "SPC110232", DisplayName = "Do not dispose SPWebEventProperties.Web", Description = "The SPWeb object in SPWebEventProperties (e.g. used in a SPWebEventReceiver) should not be disposed.", DefaultSeverity = Severity.Warning, Message = "Do not dispose SPWebEventProperties.Web in {0}.", Remarks = "Rule relates to SPDisposeCheckId 'SPDisposeCheckID_605'. To ignore this rule add the attribute '[SPDisposeCheckIgnore(SPDisposeCheckID.SPDisposeCheckID_605, \"Caller will dispose\")]' to your method.", Resolution = "Do not call Dispose on SPWebEventProperties.Web. See sample: \r\n<strong>Bad Practice</strong> \r\n<code>public class WebEventReceiver : SPWebEventReceiver \r\n{\r\n  public override void WebAdding(SPWebEventProperties properties)\r\n  {\r\n    SPWeb web = properties.Web;\r\n    // ..\r\n    web.Dispose(); // DO NOT DO THIS.\r\n  }\r\n} \r\n</code>", SharePointVersion = new[] { "12", "14", "15", "16" }, Links = new[] { "SharePoint 2007/2010 'Do Not Dispose Guidance' + SPDisposeCheck", "http://blogs.msdn.com/b/rogerla/archive/2009/11/30/sharepoint-2007-2010-do-not-dispose-guidance-spdisposecheck.aspx?Redirected=true", "Best Practices: Using Disposable Windows SharePoint Services Objects", "http://msdn.microsoft.com/en-us/library/aa973248.aspx#sharepointobjmodel__spwebobjects", "SharePoint 2007 and WSS 3.0 Dispose Patterns by Example", "http://blogs.msdn.com/b/rogerla/archive/2008/02/12/sharepoint-2007-and-wss-3-0-dispose-patterns-by-example.aspx" })]
    public class DoNotDisposeSPWebEventPropertiesWeb : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // No SharePoint reference means no matching types can be used, so the rule returns
            // without scanning.
            if (!target.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // The helper receives the web-event properties type rather than the item-event one, so
            // only webs read from SPWebEventProperties match. Dispose on them is reported under
            // check 605.
            var codeInstructions = InternalDisposeCheck.GetObjectsWhichHaveUnexpectedMethodsCalls(
                SPDisposeCheckIdentifiers.SPDisposeCheckID_605,
                target,
                "Microsoft.SharePoint.SPWebEventProperties",
                "get_Web",
                "Dispose");

            foreach (var codeInstruction in codeInstructions)
            {
                // The message is built by placing the instruction's display text into the
                // template's {0} slot.
                var message = String.Format(this.MessageTemplate(), codeInstruction.FormattedForMessage);
                // Each warning targets the assembly, with a summary narrowed to the instruction's
                // line, and carries suppression details.
                this.Notify(target, message, codeInstruction.ImproveSummary(target.GetSummary(withLineInfo: true)), notifications, codeInstruction.GetSuppressMessageInfo());
            }
        }
    }
}
