/*
 * Reports every use of the WebConfigModifications property found in an assembly, first on
 * SPWebService and then on SPWebApplication, with one error per usage. The two lookups are
 * independent, so the notifications come out grouped by type in that order. An assembly with no
 * such usage gets no notification.
 */
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Customization
{
    using OBNOZO.Sdk;

    /// <summary>
    /// Rule implementation.
    /// </summary>
    [RuleMetadata(
        typeof(CustomizationPolicyGroup),
        CheckId = "SPC090206",
        DisplayName = "Do not implement SPWebConfigModifications",
        Description = "The assembly should not implement SPWebConfigModifications.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not access WebConfigModifications in {0}.",
        Remarks = "For customization rules it depends on the specific practices and guidelines of the target farm if the rules are valid or not. Disable the rule if it does not apply in your case.",
        Resolution = "Do not access WebConfigModifications in Microsoft.SharePoint.Administration.SPWebService or Microsoft.SharePoint.Administration.SPWebApplication."
        )
    ]
    public class DoNotImplementSPWebConfigModifications : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // The declaring type is given by its full name as a string. Every usage returned
            // becomes its own notification, and an empty result skips the loop.
            var usages1 = assembly.PropertyUsages("Microsoft.SharePoint.Administration.SPWebService", "WebConfigModifications");

            foreach (var usage in usages1)
            {
                // Only {0} of the message is filled, with the usage's FormattedForMessage text.
                // The summary handed to Notify is derived from the assembly summary through the
                // usage, and suppression info comes from the usage, while the finding itself
                // belongs to the assembly.
                var msg = string.Format(this.MessageTemplate(), usage.FormattedForMessage);
                this.Notify(assembly, msg, usage.ImproveSummary(assembly.GetSummary()), notifications, usage.GetSuppressMessageInfo());
            }
            
            // The loop below repeats the one above for SPWebApplication, so a change to the
            // message or summary has to be made in both loops to keep the two kinds of finding
            // alike.
            var usages2 = assembly.PropertyUsages("Microsoft.SharePoint.Administration.SPWebApplication", "WebConfigModifications");

            foreach (var usage in usages2)
            {
                var msg = string.Format(this.MessageTemplate(), usage.FormattedForMessage);
                this.Notify(assembly, msg, usage.ImproveSummary(assembly.GetSummary()), notifications, usage.GetSuppressMessageInfo());
            }
        }
    }
}
