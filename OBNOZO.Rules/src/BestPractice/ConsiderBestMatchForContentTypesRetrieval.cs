/*
 * Reports every place an assembly reads a content type through the SPContentTypeCollection
 * indexer. Calls of the string overload of get_Item are always reported. Calls of the
 * SPContentTypeId overload are reported only when the method that contains them never calls
 * BestMatch on that collection type. Each hit becomes one notification on the assembly. Its
 * message is filled from the instruction's formatted location, and it carries the assembly summary
 * refined by that instruction.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System.Linq;

namespace OBNOZO.Rules.BestPractice
{
    /// <summary>
    /// Use SPContentTypeCollection.BestMatch(SPContentTypeId) to retrieve a Content Type from a SPContentTypeCollection.
    /// </summary>
    [RuleMetadata(typeof(BestPracticesGroup), CheckId = "SPC055201",
        DisplayName = "Consider using SPContentTypeCollection.BestMatch(SPContentTypeId) to retrieve a Content Type",
        Description = "Use SPContentTypeCollection.BestMatch(string) to retrieve a Content Type from a SPContentTypeCollection.",
        DefaultSeverity = Severity.CriticalWarning,
        SharePointVersion = new[] { "12", "14", "15" ,"16"},
        Message = "Consider using SPContentTypeCollection.BestMatch() in {0}. BestMatch Searches the collection and returns the content type identifier (ID) that is the nearest match to the specified content type ID.",
        Resolution = @"Consider using SPContentTypeCollection.BestMatch() instead of using the indexer. See sample below: 
<strong>Bad Practice</strong> 
<code>// get the ContentType via index which failes if the exact ContentType is not there 
SPContentTypeId ctypeId = new SPContentTypeId(""0x010008F15D6B2D0A466BA95AA5D91E21416E""); 
SPContentType cType = web.ContentTypes[ctypeId]; 
... 
</code> 
<strong>Good Practice</strong> 
<code>// get the nearest match to the specified ContentType ID 
SPContentTypeId ctypeId = new SPContentTypeId(""0x010008F15D6B2D0A466BA95AA5D91E21416E""); 
SPContentTypeId matchId = web.ContentTypes.BestMatch(id); 
SPContentType cType = web.ContentTypes[matchId]; 
... 
</code>",
        Links = new[] { "SPContentTypeCollection.BestMatch method", "http://msdn.microsoft.com/en-us/library/microsoft.sharepoint.spcontenttypecollection.bestmatch.aspx" })]
    public class ConsiderBestMatchForContentTypesRetrieval : Rule<AssemblyFile>
    {
        /// <summary>
        /// Visits the specified target.
        /// </summary>
        /// <param name="assembly">The assembly.</param>
        /// <param name="notifications">The notifications.</param>
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // ToList required due to internal updates
            foreach (var c in assembly.MethodInvocationInstructions("Microsoft.SharePoint.SPContentType Microsoft.SharePoint.SPContentTypeCollection::get_Item(System.String)").ToList())
            {
                // The template has a single {0} placeholder, filled with the instruction's
                // formatted description. The string overload is reported with no further test,
                // unlike the SPContentTypeId overload below.
                var message = string.Format(this.MessageTemplate(), c.FormattedForMessage);

                // Suppression information comes from the instruction, so each hit carries its own
                // rather than one shared by the whole assembly.
                Notify(assembly,
                    message,
                    c.ImproveSummary(assembly.GetSummary()),
                    notifications,
                    c.GetSuppressMessageInfo());
            }

            // ToList required due to internal updates
            foreach (var c in assembly.MethodInvocationInstructions("Microsoft.SharePoint.SPContentType Microsoft.SharePoint.SPContentTypeCollection::get_Item(Microsoft.SharePoint.SPContentTypeId)").ToList())
            {
                // The test covers the whole containing method. One BestMatch call anywhere in
                // c.MethodDefinition clears every SPContentTypeId indexer call in that method,
                // even on another collection instance. For example,
                // web.ContentTypes[web.ContentTypes.BestMatch(id)] is not reported, while
                // web.ContentTypes[id] alone in a method is.
                if (!c.MethodDefinition.InvokesMethodOnType(
                        "Microsoft.SharePoint.SPContentTypeCollection",
                        "BestMatch"))
                {
                    var message = string.Format(this.MessageTemplate(), c.FormattedForMessage);

                    Notify(assembly,
                           message,
                           c.ImproveSummary(assembly.GetSummary()),
                           notifications,
                           c.GetSuppressMessageInfo());
                }
            }
        }
    }
}
