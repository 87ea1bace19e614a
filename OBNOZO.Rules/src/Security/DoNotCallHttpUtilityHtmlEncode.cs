/*
 * Reports every call to System.Web.HttpUtility.HtmlEncode in an assembly that references
 * SharePoint. Visit skips other assemblies and collects the matching invocation instructions. It
 * raises one notification per call site, each carrying that instruction's text, summary and
 * suppression info.
 */
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.Security
{
    /// <summary>
    /// Checks for calls of HttpUtility.HtmlEncode.
    /// </summary>
    [RuleMetadata(typeof(SecurityGroup), CheckId = "SPC020220"
        , DisplayName = "Do not call 'HttpUtility.HtmlEncode'."
        , Description = "The assembly should not call HttpUtility.HtmlEncode(string) to encode strings. Use 'SPHttpUtility.HtmlEncode' instead."
        , DefaultSeverity = Severity.Error, Message = "Do not call 'HttpUtility.HtmlEncode' in {0}. Use 'SPHttpUtility.HtmlEncode' instead."
        , Resolution = "Remove calls to 'HttpUtility.HtmlEncode'. The .NET Framework HttpUtility encoding library does not encode all characters sufficiently. For example, SPHttpUtility in SharePoint encodes a single quotation mark as &#39; but .NET Framework HttpUtility does not encode the single quotation mark."
        , Links = new string[] { "Security Best Practices for Developers in SharePoint 2010", "http://msdn.microsoft.com/en-us/library/gg552614.aspx#bestpractice_intro" }
        , SharePointVersion = new[] { "12", "14", "15", "16" }
        )]
    public class DoNotCallHttpUtilityHtmlEncode : Rule<AssemblyFile>
    {
        #region IVisitor Members

        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Assemblies without a SharePoint reference produce no notifications from this rule.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // Each call site counts on its own, so three calls give three notifications.
            foreach (var instruction in assembly.MethodInvocationInstructions("System.Web.HttpUtility", "HtmlEncode").ToList())
            {
                var message = string.Format(this.MessageTemplate(), instruction.FormattedForMessage);

                // The assembly stays the notification target. The summary is passed through the
                // instruction's ImproveSummary, and suppression info is taken from the
                // instruction, not the assembly.
                base.Notify(assembly, message, instruction.ImproveSummary(assembly.GetSummary(true)), notifications, instruction.GetSuppressMessageInfo());
            }
        }

        #endregion
    }
}
