/*
 * Warns when a PublishingWeb returned by PublishingWebCollection.Add is never closed. It works the
 * other way round from the do-not-dispose rules: the helper that finds objects lacking an expected
 * call is used, with Add as the source and Close as the call that must follow. Assemblies that do
 * not reference SharePoint are skipped. Each returned instruction becomes a warning. If the object
 * is passed back to the caller, the warning keeps its severity, but its text gets a note saying
 * the caller may be the one that closes it.
 */
using System;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Rules.MemoryDisposal
{
    // Message fills its {0} with the location. For returned objects, Visit puts a note in front of
    // the formatted text rather than replacing it.
    [RuleMetadata(typeof(MemoryDisposalGroup), CheckId = "SPC110263", DisplayName = "Close PublishingWeb created by PublishingWebCollection.Add ", Description = "PublishingWebCollection.Add() method requires you to call Close on the returned PublishingWeb object.", DefaultSeverity = Severity.Warning, Message = "Close PublishingWeb created by PublishingWebCollection.Add in {0}.", Remarks = "Rule relates to SPDisposeCheckId 'SPDisposeCheckID_310'. To ignore this rule add the attribute '[SPDisposeCheckIgnore(SPDisposeCheckID.SPDisposeCheckID_310, \"Caller will dispose\")]' to your method.", Resolution = "PublishingWebCollection.Add() method requires you to call Close() on the returned PublishingWeb object. See sample from MSDN: \r\n<strong>Bad Practice</strong> \r\n<code>void PublishingWebAddLeak() \r\n{ \r\n  using (SPSite siteCollection = new SPSite(\"http://moss\")) \r\n  { \r\n    using (SPWeb web = siteCollection.OpenWeb()) \r\n    { \r\n      // Passing in SPWeb object that you own, no dispose needed on outerPubWeb. \r\n      PublishingWeb rootPublishingWeb = PublishingWeb.GetPublishingWeb(web); \r\n      PublishingWebCollection publishingWebs = rootPublishingWeb.GetPublishingWebs(); \r\n       \r\n      // Create the new PublishingWeb using the example values provided. \r\n      PublishingWeb newWeb = publishingWebs.Add(\"http://moss/site\", 1033, \"STS#0\"); // PublishingWeb will leak  \r\n      } // SPWeb object web.Dispose() automatically called. \r\n    } // SPSite object siteCollection.Dispose() automatically called. \r\n} \r\n</code> \r\n<strong>Good Practice</strong> \r\n<code>void PublishingWebAddNoLeak() \r\n{ \r\n  using (SPSite siteCollection = new SPSite(\"http://moss\")) \r\n  { \r\n    using (SPWeb web = siteCollection.OpenWeb()) \r\n    { \r\n      PublishingWeb newWeb = null; \r\n       \r\n      // Passing in SPWeb object that you own, no dispose needed on outerPubWeb. \r\n      PublishingWeb rootPublishingWeb = PublishingWeb.GetPublishingWeb(web); \r\n      PublishingWebCollection publishingWebs = rootPublishingWeb.GetPublishingWebs(); \r\n       \r\n      try \r\n      { \r\n        newWeb = publishingWebs.Add(\"http://moss/site\", 1033, \"STS#0\"); // PublishingWeb will leak  \r\n      } \r\n      finally \r\n      { \r\n        // Always close the SPWeb when done to release memory. \r\n        if (null != newWeb) \r\n        { \r\n          newWeb.Close(); \r\n        } \r\n      }  \r\n    } // SPWeb object web.Dispose() automatically called. \r\n  }  // SPSite object siteCollection.Dispose() automatically called.  \r\n} \r\n</code>", SharePointVersion = new[] { "12", "14", "15", "16" }, Links = new[] { "Best Practices: Using Disposable Windows SharePoint Services Objects", "http://msdn.microsoft.com/en-us/library/aa973248.aspx", "SharePoint 2007 and WSS 3.0 Dispose Patterns by Example", "http://blogs.msdn.com/b/rogerla/archive/2008/02/12/sharepoint-2007-and-wss-3-0-dispose-patterns-by-example.aspx", "MSDN: PublishingWeb Add method", "http://msdn.microsoft.com/en-us/library/microsoft.sharepoint.publishing.publishingwebcollection.add.aspx" })]
    public class ClosePublishingWebCreatedByPublishingWebCollectionAdd : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // An assembly with no SharePoint reference cannot create a PublishingWeb through this
            // collection, so the scan is skipped.
            if (!target.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // The check is inverted here: each object produced by Add on PublishingWebCollection
            // must later receive a Close call. The helper returns the ones that never do, tagged
            // with check 310.
            var codeInstructions = InternalDisposeCheck.GetObjectsWhichDoNotHaveExpectedMethodsCalls(
                SPDisposeCheckIdentifiers.SPDisposeCheckID_310,
                target,
                "Microsoft.SharePoint.Publishing.PublishingWebCollection",
                "Add",
                "Close");

            foreach (var codeInstruction in codeInstructions)
            {
                // The base message is formatted first so that the optional note can be placed in
                // front of complete text.
                var message = String.Format(this.MessageTemplate(), codeInstruction.FormattedForMessage);

                // A value handed back by the method leaves its scope unclosed by design, so it is
                // still reported but with softened wording.
                if (InternalDisposeCheck.InstructionIsReturnValue(codeInstruction))
                {
                    // For a method that ends with return publishingWebs.Add(...), the warning
                    // reads "NOTE: ... disposed in the caller. Close PublishingWeb created by
                    // PublishingWebCollection.Add in " followed by the location.
                    message = "NOTE: This disposable object was returned from the method and can likely be ignored as long as the type is disposed in the caller. " + message;
                }

                // Both annotated and plain messages go through the same Notify call, with a
                // summary narrowed to the line and the instruction's suppression info.
                this.Notify(target, message, codeInstruction.ImproveSummary(target.GetSummary(withLineInfo: true)), notifications, codeInstruction.GetSuppressMessageInfo());
            }
        }
    }
}
