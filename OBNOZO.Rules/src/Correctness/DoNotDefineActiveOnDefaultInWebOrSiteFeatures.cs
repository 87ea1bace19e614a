/*
 * Reports features that explicitly set ActivateOnDefault to a true value while scoped to Web or
 * Site. An absent attribute or a value that is not true passes. For Site scope the message is
 * prefixed with a note that sandboxed deployment may use the attribute on purpose, since the rule
 * cannot tell sandboxed from farm solutions.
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
        CheckId = "SPC012111",
        DisplayName = "Do not define attribute 'ActiveOnDefault' in Feature with Scope 'Web' or 'Site'",
        Description = "Attribute 'ActivateOnDefault' cannot be 'TRUE' for Feature with Scope 'Web' or 'Site', except in Sandboxed solutions. " +
            "In Sandboxed solutions the attribute is used during activation of the solution to activate Feature with scope 'Site'. This behaviour is not documented in MSDN and may be unexpected und unintended.",
        SharePointVersion = new[] { "12", "14", "15", "16" },
        DefaultSeverity = Severity.CriticalWarning,
        Message = "Do not define attribute 'ActiveOnDefault' in Feature '{0}'.", 
        Remarks =
            "There is different behaviour of the attribute 'ActiveOnDefault' between farm solutions and sandboxed solutions. " +
            "But OBNOZO cannot differentiate between a farm solution and a sandboxed solution because both types look the same. " +
            "Therefore the rule detects a error violation if the attribute is used to warn the developer of this potenially unexpected behaviour.",
        Resolution = "Completely remove attribute 'ActivateOnDefault' from a Feature with Scope 'Web' or 'Site'.")]
    public class DoNotDefineActiveOnDefaultInWebOrSiteFeatures : Rule<FeatureDefinition>
    {
        #region Override Methods

        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // The Specified flag separates an attribute absent from the XML from one that is
            // present, so an absent attribute returns before its value is examined.
            if (!feature.ActivateOnDefaultSpecified)
            {
                return;
            }

            // Only a value that the IsTrue extension accepts continues to the scope test.
            if (feature.ActivateOnDefault.IsTrue())
            {
                // Features with any other scope, such as Farm, are not reported by this rule even
                // when the attribute is true.
                if (feature.Scope == FeatureScope.Web || feature.Scope == FeatureScope.Site)
                {
                    var message = string.Format(this.MessageTemplate(), feature.ReadableElementName, feature.Scope);

                    if (feature.Scope == FeatureScope.Site)
                    {
                        // The note is prepended, so Site messages begin with it, while Web-scoped
                        // features get the plain template text.
                        message = "NOTE: If the solution is deployed as sandboxed solution the usage of attribute 'ActivateOnDefault' maybe intended. See remarks section of this rules. " + message;
                    }

                    // The notification points at the ActivateOnDefault attribute whichever of the
                    // two scopes matched.
                    this.Notify(feature, message, notifications, t => t.ActivateOnDefault, feature.GetSuppressMessageInfo());
                }
            }
        }

        #endregion
    }
}
