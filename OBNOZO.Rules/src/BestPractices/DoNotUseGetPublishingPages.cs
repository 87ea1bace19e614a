/*
 * Finds every call of the parameterless PublishingWeb.GetPublishingPages overload and reports each
 * one, but only in assemblies that reference SharePoint. The match is on the full method
 * signature, return type included. The SPQuery and uint rowLimit overloads recommended in the
 * message therefore never match. Each call site yields one notification on the assembly, with a
 * summary refined by that instruction.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System.Linq;

namespace OBNOZO.Rules.BestPractices
{
    /// <summary>
    /// Do not use GetPublishingPages() but a variant with SPQuery or rowLimit instead to improve performance and limit the number of returned pages.
    /// </summary>
    [RuleMetadata(typeof(BestPracticesGroup), CheckId = "SPC050239",
        DisplayName = "Do not call PublishingWeb.GetPublishingPages()",
        Description = "Do not call PublishingWeb.GetPublishingPages(). Use PublishingWeb.GetPublishingPages(SPQuery query) or PublishingWeb.GetPublishingPages(uint rowLimit) instead to improve performance and limit the number of returned pages. Note: PublishingWeb.GetPublishingPages() does not return pages inside subfolders. Use then PublishingWeb.GetPublishingPages(SPQuery query) instead.",
        DefaultSeverity = Severity.CriticalWarning,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = @"Do not call PublishingWeb.GetPublishingPages() in {0}. Use PublishingWeb.GetPublishingPages(SPQuery query) or PublishingWeb.GetPublishingPages(uint rowLimit) instead. Use the alternative methods especially to get all pages including pages in subfolders.",
        Resolution = @"Use PublishingWeb.GetPublishingPages(SPQuery query) or other alternative methods instead. 
<strong>Good Practice</strong> 
<code>// use the following code to include pages in subfolders 
using (SPSite site = new SPSite(""http://moss"")) 
{ 
    SPWeb web = site.RootWeb; 
    PublishingWeb pubWeb = PublishingWeb.GetPublishingWeb(web); 
    SPQuery query = new SPQuery(); 
    query.ViewAttributes = ""Scope=\""Recursive\""""; 
    PublishingPageCollection pages = pubWeb.GetPublishingPages(query); 
    foreach (var page in pages) 
    { 
        // iterate collection which includes pages in subfolders
    } 
} 
</code>",
        Links = new[] { "PublishingWeb.GetPublishingPages() method", "https://msdn.microsoft.com/en-us/library/ms493244.aspx",
                        "PublishingWeb.GetPublishingPages(SPQuery query) method", "https://msdn.microsoft.com/en-us/library/ms495168.aspx",
                        "PublishingWeb.GetPublishingPages(uint rowLimit) method", "https://msdn.microsoft.com/en-us/library/ms571021.aspx" })]
    public class DoNotUseGetPublishingPages : Rule<AssemblyFile>
    {
        /// <summary>
        /// Visits the specified target.
        /// </summary>
        /// <param name="assembly">The assembly.</param>
        /// <param name="notifications">The notifications.</param>
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Assemblies without a SharePoint reference get no notifications, and the signature
            // search is skipped.
            if (!assembly.AssemblyReferencesSharePointAssembly())
                return;

            // ToList required due to internal updates
            foreach (var c in assembly.MethodInvocationInstructions("Microsoft.SharePoint.Publishing.PublishingPageCollection Microsoft.SharePoint.Publishing.PublishingWeb::GetPublishingPages()").ToList())
            {
                // Each call site is formatted on its own, so two calls in one method produce two
                // notifications that differ only in the {0} location text.
                var message = string.Format(this.MessageTemplate(), c.FormattedForMessage);

                // Suppression information is read per instruction, so each hit carries its own
                // rather than one shared for the whole assembly.
                Notify(assembly,
                    message,
                    c.ImproveSummary(assembly.GetSummary()),
                    notifications,
                    c.GetSuppressMessageInfo());
            }
        }
    }
}
