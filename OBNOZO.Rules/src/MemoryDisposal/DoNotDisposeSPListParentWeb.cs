/*
 * Warns when Dispose is called on the web obtained from SPList.ParentWeb in an assembly that
 * references SharePoint. It uses the single-getter helper overload with identifier 635, the list
 * type, get_ParentWeb and Dispose. Each instruction found produces one warning with a located
 * summary and suppression details.
 */
using System;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;


namespace OBNOZO.Rules.MemoryDisposal
{
    // The default severity is Warning, and Visit fills the {0} in Message with each offending
    // location.
    [RuleMetadata(typeof(MemoryDisposalGroup), CheckId = "SPC110243", DisplayName = "Do not dispose SPList.ParentWeb", Description = "An earlier version of the documentation recommended that the calling application should dispose of the SPWeb.ParentWeb. This is no longer the official guidance. The dispose cleanup is handled automatically by the SharePoint framework.", DefaultSeverity = Severity.Warning, Message = "Do not dispose SPList.ParentWeb in {0}.", Remarks = "Rule relates to SPDisposeCheckId 'SPDisposeCheckID_635'. To ignore this rule add the attribute '[SPDisposeCheckIgnore(SPDisposeCheckID.SPDisposeCheckID_635, \"Caller will dispose\")]' to your method.", Resolution = "Do not call Dispose on SPList.ParentWeb. MSDN: An earlier version of this article recommended that the calling application should dispose of the SPWeb.ParentWeb. This is no longer the official guidance. The dispose cleanup is handled automatically by the SharePoint framework. See sample from MSDN: \r\n<strong>Good Practice</strong> \r\n<code>using (SPSite site = new SPSite(\"http://localhost\"))  \r\n{ \r\n  using (SPWeb web = site.OpenWeb()) \r\n  { \r\n    SPList list = web.Lists[\"Announcements\"]; \r\n    SPWeb parentWeb = list.ParentWeb; //No explicit dispose required. \r\n  } \r\n} \r\n</code>", SharePointVersion = new[] { "12", "14", "15", "16" }, Links = new[] { "Best Practices: Using Disposable Windows SharePoint Services Objects", "http://msdn.microsoft.com/en-us/library/aa973248.aspx#sharepointobjmodel__spwebobjects", "SharePoint 2007 and WSS 3.0 Dispose Patterns by Example", "http://blogs.msdn.com/b/rogerla/archive/2008/02/12/sharepoint-2007-and-wss-3-0-dispose-patterns-by-example.aspx" })]
    public class DoNotDisposeSPListParentWeb : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // Assemblies without a SharePoint reference are left unscanned and receive no
            // notifications.
            if (!target.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // The declaring type is SPList itself, not an event-properties type. Any ParentWeb
            // read from a list and then disposed matches here and is reported under check 635.
            var codeInstructions = InternalDisposeCheck.GetObjectsWhichHaveUnexpectedMethodsCalls(
                SPDisposeCheckIdentifiers.SPDisposeCheckID_635,
                target,
                "Microsoft.SharePoint.SPList",
                "get_ParentWeb",
                "Dispose");

            foreach (var codeInstruction in codeInstructions)
            {
                // The template's single {0} receives the instruction's formatted location text.
                var message = String.Format(this.MessageTemplate(), codeInstruction.FormattedForMessage);
                // The warning targets the assembly, with a summary narrowed to the instruction's
                // line and its suppression info attached.
                this.Notify(target, message, codeInstruction.ImproveSummary(target.GetSummary(withLineInfo: true)), notifications, codeInstruction.GetSuppressMessageInfo());
            }
        }
    }
}
