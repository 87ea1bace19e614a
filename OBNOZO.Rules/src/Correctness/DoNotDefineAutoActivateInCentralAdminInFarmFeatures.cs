/*
 * Reports a Farm-scoped feature that explicitly sets AutoActivateInCentralAdmin to a true value.
 * Features without the attribute, with a value that is not true, or with any other scope pass.
 */
namespace OBNOZO.Rules.Correctness
{
    using System.Linq;

    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.Rules;
    using OBNOZO.Sdk.Rules.Correctness;

    [RuleMetadata(
        typeof(CorrectnessGroup), 
        CheckId = "SPC012112",
        DisplayName = "Do not define attribute 'AutoActivateInCentralAdmin' in Feature with Scope 'Farm'",
        Description =
            "AutoActivateInCentralAdmin cannot be TRUE for Feature with Scope 'Farm'.", 
        SharePointVersion = new[] { "12", "14", "15", "16" },
        DefaultSeverity = Severity.CriticalWarning,
        Message = "Do not define attribute 'AutoActivateInCentralAdmin' in Feature '{0}'.", 
        Resolution = "Completely remove attribute 'AutoActivateInCentralAdmin' from a Feature with Scope 'Farm'.")]
    public class DoNotDefineAutoActivateInCentralAdminInFarmFeatures : Rule<FeatureDefinition>
    {
        #region Override Methods

        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // An attribute absent from the XML returns here before its value or the scope is
            // looked at.
            if (!feature.AutoActivateInCentralAdminSpecified)
            {
                return;
            }

            // Both conditions must hold: for example, a Web-scoped feature with the attribute set
            // to true is not reported, and neither is a Farm feature whose value IsTrue rejects.
            if (feature.AutoActivateInCentralAdmin.IsTrue() && feature.Scope == FeatureScope.Farm)
            {
                var message = string.Format(this.MessageTemplate(), feature.ReadableElementName);
                this.Notify(feature, message, notifications, t => t.AutoActivateInCentralAdmin, feature.GetSuppressMessageInfo());
            }
        }

        #endregion
    }
}
