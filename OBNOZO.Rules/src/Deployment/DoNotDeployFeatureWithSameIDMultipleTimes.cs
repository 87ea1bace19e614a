/*
 * Reports a Feature whose ID also appears on a Feature in a different package of the same analysed
 * application. Every Feature in the application is compared to the visited one with
 * IsSameFeatureId. Each match from another package produces its own error on the visited Feature.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System.Linq;


namespace OBNOZO.Rules.Deployment
{
    /// <summary>
    /// Rule Detection and Notification
    /// </summary>
    [RuleMetadata(typeof(DeploymentGroup)
          , CheckId = "SPC062104"
          , DisplayName = "Do not deploy feature with same ID name multiple times"
          , Description = "In some case the same feature is included in different WSP packages."
          , Message = "Do not deploy feature '{0}' (ID '{1}') multiple times. The feature is also deployed in solution '{2}'."
          , Resolution = "The feature with the same ID should not be deployed multiple times. Change the ID of the feature to prevent this."
    , DefaultSeverity = Severity.Error
    , SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class DoNotDeployFeatureWithSameIDMultipleTimes : Rule<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition target, NotificationCollection notifications)
        {
            // The package inequality excludes the visited Feature itself and any same-ID copy
            // inside its own package. Since each copy is visited in turn, both sides of a
            // duplicate get reported.
            var multipleFeatures = target.ParentApplication.ChildsOfType<FeatureDefinition>().Where(
                                        feature => feature.Id.IsSameFeatureId(target.Id) &&
                                        target.ParentPackage != feature.ParentPackage);

            foreach (var feature in multipleFeatures)
            {
                // The third argument names the other copy's package, so three packages sharing an
                // ID give two errors per Feature.
                string message = string.Format(this.MessageTemplate(), target.ReadableElementName, target.Id, feature.ParentPackage.PackageName);
                this.Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
