/*
 * Reports every call site in an assembly that invokes Add on
 * Microsoft.SharePoint.Administration.SPPrefixCollection, with one error per call. An assembly
 * that calls Add three times therefore gets three notifications, all attached to the assembly.
 */
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System.Linq;

namespace OBNOZO.Rules.Customization
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;

    /// <summary>
    /// Rule implementation.
    /// </summary>
    [RuleMetadata(
        typeof(CustomizationPolicyGroup),
        CheckId = "SPC090201",
        DisplayName = "Do not create managed paths in code",
        Description = "The assembly should not create managed paths in a web application.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Links=new string[]{
            "Managed Path",
            "http://msdn.microsoft.com/en-us/library/bb802766(v=office.12).aspx"
        },
        Message = "Do not add call 'SPPrefixCollection.Add()' in {0}.",
        Remarks = "For customization rules it depends on the specific practices and guidelines of the target farm if the rules are valid or not. Disable the rule if it does not apply in your case.",
        Resolution = "Do not add a managed path by calling 'Microsoft.SharePoint.Administration.SPPrefixCollection.Add()'."
        )]
    public class DoNotCreateManagedPaths : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // ToList runs the query once, up front. The loop then walks the finished list, and an
            // empty list means no notification.
            var callSites = assembly.MethodInvocationInstructions("Microsoft.SharePoint.Administration.SPPrefixCollection", "Add").ToList();

            foreach (var callSite in callSites)
            {
                // {0} is filled with the call site's FormattedForMessage text. The call site also
                // supplies the summary, derived from the assembly summary, and the suppression
                // info.
                var msg = string.Format(this.MessageTemplate(), callSite.FormattedForMessage);
                this.Notify<AssemblyFile>(assembly, msg, callSite.ImproveSummary(assembly.GetSummary()), notifications, callSite.GetSuppressMessageInfo());
            }
        }
    }
}
