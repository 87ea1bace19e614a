/*
 * Reports a Feature whose folder name, FeatureName, is also used by a Feature in another package.
 * Unlike the ID rule, candidates are gathered through each solution's feature manifests. Only
 * manifests whose FeatureDefinition was resolved are kept.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System;
using System.Linq;


namespace OBNOZO.Rules.Deployment 
{
    /// <summary>
    /// Rule Detection and Notification
    /// </summary>
    [RuleMetadata(typeof(DeploymentGroup)
          , CheckId = "SPC062103"
          , DisplayName = "Do not deploy feature with same folder name multiple times"
          , Description = "In some case the same feature is included in different WSP packages."
          , Message = "Do not deploy feature '{0}' (folder '{1}') multiple times. The feature is also deployed in solution '{2}'."
          , Resolution = "The feature should not be deployed multiple times. Change the folder name of the feature to prevent this."
    , DefaultSeverity = Severity.Error
    , SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class DoNotDeployFeatureMultipleTimes : Rule<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition target, NotificationCollection notifications)
        {
            // Names are compared with ==, which is ordinal and case-sensitive, so "MyFeature" and
            // "myfeature" do not match. The package check drops the visited Feature and any copies
            // in its own package.
            var multipleFeatures = target.ParentApplication.ChildsOfType<SolutionDefinition>()
                                        .SelectMany(solution => solution.FeatureManifests.Enum())
                                        .Where(feature => feature.FeatureDefinition != null)
                                        .Select(feature => feature.FeatureDefinition)
                                        .Where(feature => feature.FeatureName == target.FeatureName 
                                        && target.ParentPackage != feature.ParentPackage);

            // One error is raised for each matching copy found, each naming that copy's package.
            foreach (var feature in multipleFeatures)
            {
                // The folder name fills the second placeholder, where the message template says
                // 'folder'.
                string message = string.Format(this.MessageTemplate(), target.ReadableElementName, target.FeatureName, feature.ParentPackage.PackageName);
                this.Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
