/*
 * Records that a feature depends on each feature listed in its ActivationDependencies. Visit
 * forwards to NotifyActivationDependencies, which walks the list and builds a readable name for
 * each entry. It then looks each feature ID up as a FeatureDefinition and notifies a DependsOn
 * relationship for every entry that resolves, so one feature can yield several notifications.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Assembly;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Dependencies
{
    /// <summary>
    /// Feature activates other Features in 'ActivationDependencies'
    /// </summary>
    [DependencyMetadata(typeof(FeatureLevelDependencies), CheckId = "SPD012113", DisplayName = "Feature activates Feature", Description = "Feature can activate other Features in 'ActivationDependencies'", Message = "Feature '{0}' activates Feature '{1}'", SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class FeatureActivatesFeature : Dependency<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            var rootApplication = feature.ParentApplication;

            NotifyActivationDependencies(rootApplication, feature, notifications);
        }

        private void NotifyActivationDependencies(ISharePointApplication parentApplication, FeatureDefinition feature, NotificationCollection notifications)
        {
            // A null list yields nothing; an empty list simply skips the loop.
            if (feature.ActivationDependencies == null)
            {
                return;
            }

            foreach (var dependencyDefinition in feature.ActivationDependencies)
            {
                // The title is shown with the ID in parentheses, so title Publishing with ID X
                // gives Publishing (X); with no title the bare ID is shown.
                string readableName = String.IsNullOrEmpty(dependencyDefinition.FeatureTitle)
                    ? dependencyDefinition.FeatureId
                    : String.Format("{0} ({1})",dependencyDefinition.FeatureTitle,dependencyDefinition.FeatureId);
                // The feature ID is the lookup key, while readableName is passed as the display
                // name.
                var dependency =
                    parentApplication.FindTargetDependency(typeof(FeatureDefinition), dependencyDefinition.FeatureId, readableName , new KnownDependenciesProvider());

                if (dependency != null)
                {
                    this.Notify(feature, DependencyRelationship.DependsOn, dependency, notifications);
                }

            }
        }
    }
}
