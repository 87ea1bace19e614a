/*
 * Reports each feature whose 'Version' attribute is missing, empty or not parseable as a
 * System.Version, so a feature passes only when its version string parses.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.Design
{
    [RuleMetadata(
        typeof(DesignGroup),
        CheckId = "SPC042102",
        DisplayName = "Declare attribute 'Version' in Features",
        Description = "A feature should contain a valid version number in attribute 'Version'. This may be necessary to use FeatureUpgrade method to allow updates in the future.",
        DefaultSeverity = Severity.CriticalWarning,
        SharePointVersion = new[] { "14", "15", "16" },
        Message = "Add version to Feature '{0}'.",
        Resolution = "A feature should contain a version.",
        Links = new string[] { "Best Practices for Using Feature Versions", "http://msdn.microsoft.com/en-us/library/ee535064.aspx" })]
    public class DeclareVersionInFeatures : Sdk.Rules.Rule<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            bool hasVersion = false;

            // hasVersion stays false unless parsing succeeds; only whether the constructor
            // completes decides the outcome.
            if (!string.IsNullOrEmpty(feature.Version))
            {
                try
                {
                    Version featureVersion = new Version(feature.Version);
                    hasVersion = true;
                }
                catch
                {
                }
            }
            
            if (!hasVersion)
            {
                string message = string.Format(this.MessageTemplate(), feature.ReadableElementName);

                this.Notify(feature, message, notifications, t => t.Id, feature.GetSuppressMessageInfo());
            }
        }
    }
}
