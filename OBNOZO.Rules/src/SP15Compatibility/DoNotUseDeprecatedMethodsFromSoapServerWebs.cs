/*
 * Reports every call in a SharePoint-referencing assembly to CustomizeCss or RevertCss on
 * Microsoft.SharePoint.SoapServer.Webs. Two separate passes locate the call sites with
 * MethodInvocationInstructions, first for CustomizeCss and then for RevertCss. Each site yields
 * one notification naming the method and the formatted call location. The notification is narrowed
 * to that instruction and takes the instruction's own suppression information.
 */
using System.Linq;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using Mono.Cecil;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.SP15Compatibility
{
    [RuleMetadata(typeof(SP15CompatibilityGroup), CheckId="SPC150206", 
        DisplayName = "Do not call CustomizeCss and RevertCss from Microsoft.SharePoint.SoapServer.Webs",
        Description = "Do not call CustomizeCss and RevertCss from namespace Microsoft.SharePoint.SoapServer.Webs. The  methods are included in SharePoint 2013, but will be removed from the next major release of SharePoint.",
        DefaultSeverity = Severity.CriticalWarning, SharePointVersion = new string[] { "12", "14", "15", "16" },
        Message = "Do not call {0} in '{1}'.",
        Resolution = "Remove calls of CustomizeCss and RevertCss.",
        Links = new string[] {"Changes from SharePoint 2010 to SharePoint 2013", "http://technet.microsoft.com/en-us/library/ff607742.aspx"}
        )]
    public class DoNotUseDeprecatedMethodsFromSoapServerWebs : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // The SharePoint reference check runs first, so assemblies that could not call these
            // methods are never searched.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }
            // Visit CustomizeCss
            foreach (var codeInstruction in assembly.MethodInvocationInstructions("Microsoft.SharePoint.SoapServer.Webs", "CustomizeCss").ToList())
            {
                // The method name is passed as a literal rather than read from the instruction, so
                // placeholder {0} always names the method this pass searched for.
                var message = string.Format(this.MessageTemplate(), "CustomizeCss", codeInstruction.FormattedForMessage);
                // ImproveSummary narrows the assembly summary to this call site. Suppression is
                // read from the instruction, not from the assembly.
                this.Notify(assembly, message, codeInstruction.ImproveSummary(assembly.GetSummary()), notifications, codeInstruction.GetSuppressMessageInfo());
            }
            // Visit RevertCss
            foreach (var codeInstruction in assembly.MethodInvocationInstructions("Microsoft.SharePoint.SoapServer.Webs", "RevertCss").ToList())
            {
                // This formats the message the same way as the CustomizeCss pass. Because the
                // passes run in sequence, all CustomizeCss notifications come before any RevertCss
                // notification.
                var message = string.Format(this.MessageTemplate(), "RevertCss", codeInstruction.FormattedForMessage);
                this.Notify(assembly, message, codeInstruction.ImproveSummary(assembly.GetSummary()), notifications, codeInstruction.GetSuppressMessageInfo());
            }
        }
    }
}
