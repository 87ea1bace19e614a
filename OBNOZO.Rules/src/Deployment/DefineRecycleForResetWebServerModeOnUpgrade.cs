/*
 * Reports every solution that does not explicitly set ResetWebServerModeOnUpgrade to Recycle. A
 * missing attribute and any other value are treated alike. The rule is declared for SharePoint
 * versions 14 to 16 only.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Deployment
{
    [RuleMetadata(
        typeof(DeploymentGroup),
        CheckId              = "SPC060107",
        DisplayName          = "Define mode 'Recycle' for Solution upgrade",
        Description          = "To reduce the downtime of a SharePoint farm during deployment the solution should not use default setting 'StartStop' for upgrading solutions. Spedifying 'Recycle' only recycles affected application pools and will not stop them.",
        DefaultSeverity      = Severity.Information,
        SharePointVersion    = new string[] { "14", "15", "16" },
        Message              = "Specify 'Recycle' in attribute 'ResetWebServerModeOnUpgrade' in Solution '{0}'.",
        Resolution           = "Define value 'Recycle' in attribute 'ResetWebServerModeOnUpgrade' for upgrades of the Solution."
        )]
    public class DefineRecycleForResetWebServerModeOnUpgrade : Rule<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            // Two cases report. Omitting the attribute reports, and so does setting it explicitly
            // to StartStop or any other value. Only a specified Recycle passes.
            if (solution.ResetWebServerModeOnUpgradeSpecified == false || solution.ResetWebServerModeOnUpgrade != ResetWebServerModeOnUpgradeAttr.Recycle)
            {
                var msg = string.Format(this.MessageTemplate(), solution.ReadableElementName);
                // The notification points at SolutionId rather than the upgrade attribute, which
                // may not be present.
                this.Notify(solution, msg, notifications, t => t.SolutionId, solution.GetSuppressMessageInfo());
            }
        }
    }

}
