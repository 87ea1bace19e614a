/*
 * Reports each type in an assembly that derives from
 * Microsoft.SharePoint.Administration.SPJobDefinition, with one error per type, attached to the
 * assembly. A type is reported whether or not it is ever installed as a timer job.
 */
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Customization
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;

    /// <summary>
    /// Rule implementation.
    /// </summary>
    [RuleMetadata(
        typeof(CustomizationPolicyGroup),
        CheckId = "SPC090204",
        DisplayName = "Do not implement SPJobDefinition (TimerJob)",
        Description = "The assembly should not implement the interface SPJobDefinition in gold environments.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not implement 'SPJobDefinition' in type '{0}'.",
        Resolution = "Remove classes which implement interface 'Microsoft.SharePoint.Administration.SPJobDefinition' if timer jobs are not allowed.",
        Remarks = "The rule can only check for types that derive from SPJobDefinition. It cannot check if the timer jobs is deployed (either via PowerShell or via a FeatureReceiver). This can lead to fals positive results.Note: For customization rules it depends on the specific practices and guidelines of the target farm if the rules are valid or not. Disable the rule if it does not apply in your case."
        )]
    public class DoNotImplementSPJobDefinition : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // The match is by derivation from the base class, named by its full name string. Each
            // derived type found produces one notification.
            var types = assembly.TypesThatDerivesFromType("Microsoft.SharePoint.Administration.SPJobDefinition");
            foreach (var type in types)
            {
                // {0} gets the type's Name, and the assembly name is passed after it. The summary
                // and the suppression info come from the type, so each derived type is a separate
                // finding.
                var msg = string.Format(this.MessageTemplate(), type.Name, assembly.ReadableElementName);
                this.Notify<AssemblyFile>(assembly, msg, type.ImproveSummary(assembly.GetSummary()), notifications, type.GetSuppressMessageInfo());
            }
        }
    }
}
