/*
 * Reports each call to SPItemEventProperties.OpenWeb in an assembly that references SharePoint.
 * Matching uses the declaring type and method name, so every OpenWeb overload counts. Each matched
 * instruction gets its own notification, with a message, a summary and suppression info built from
 * that instruction.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using Microsoft.Win32;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model.Extensions;
using Mono.Cecil;
using Mono.Cecil.Cil;

namespace OBNOZO.Rules.Performance
{
    // SharePointVersion lists only 14 to 16 here, while most sibling rules also list 12.
    [RuleMetadata(typeof(BestPracticesGroup),
        CheckId = "SPC050236",
        DisplayName = "Do not call SPItemEventProperties.OpenWeb()",
        Description = "Do not call SPItemEventProperties.OpenWeb(). Use the newly introduced SPItemEventProperties.Web property instead for better performance and to avoid the need to call Dispose().",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new string[] {"14", "15", "16" },
        Message = "Do not call SPItemEventProperties.OpenWeb() in {0}. Use the newly introduced SPItemEventProperties.Web property instead.",
        Resolution = "Replace calls to SPItemEventProperties.OpenWeb() with SPItemEventProperties.Web property for better performance and to avoid the need to call Dispose().\r\n<strong>Bad Practice</strong> \r\n<code>public override void ItemDeleting(SPItemEventProperties properties) \r\n{ \r\n  SPWeb web = properties.OpenWeb(); \r\n  // Operate on the SPWeb object which needs later Dispose. \r\n  ...     \r\n} \r\n</code> \r\n<strong>Good Practice</strong> \r\n<code>public override void ItemDeleting(SPItemEventProperties properties) \r\n{ \r\n  SPWeb web = properties.Web; \r\n  // Operate on the SPWeb object with better performance and without need for Dispose. \r\n  ...     \r\n} \r\n</code>",
        Links = new string[] {
            "MSDN: SPItemEventProperties.Web Property",
            "http://msdn.microsoft.com/en-us/library/microsoft.sharepoint.spitemeventproperties.web(office.14).aspx",
            "Source: SharePoint 2007/2010 'Do Not Dispose Guidance' + SPDisposeCheck",
            "http://blog.example/2009/11/30/sharepoint-2007-2010-do-not-dispose-guidance-spdisposecheck.aspx"})]
    public class DoNotCallSPItemEventPropertiesOpenWeb : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // The early return leaves notifications untouched for assemblies with no SharePoint
            // reference and skips the instruction scan.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // Type and name are passed separately rather than as a full signature, so parameter
            // lists play no part in the match. The results are copied to a list before reporting
            // starts.
            foreach (CodeInstruction partSJ in assembly.MethodInvocationInstructions("Microsoft.SharePoint.SPItemEventProperties", "OpenWeb").ToList<CodeInstruction>())
            {
                // The call's formatted location fills {0} in the Message template.
                var strMessage = string.Format(this.MessageTemplate(), partSJ.FormattedForMessage);
                // The summary starts from the assembly summary and passes through ImproveSummary
                // for this instruction. The blank line inside the loop has no effect.
                Notify(assembly, strMessage, partSJ.ImproveSummary(assembly.GetSummary(true)), notifications, partSJ.GetSuppressMessageInfo());

            }
        }
    }
}
