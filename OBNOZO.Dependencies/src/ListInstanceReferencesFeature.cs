/*
 * Records that a list instance needs the feature named in its FeatureId attribute. Visit skips
 * instances with no FeatureId and calls FindTargetDependency on the parent application. It looks the ID up as a FeatureDefinition and notifies a Needs
 * relationship when a dependency is returned.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Assembly;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Dependencies
{
    /// <summary>
    /// ListInstance can reference a specific Feature in the FeatureId attribute.
    /// </summary>
    [DependencyMetadata(typeof(FeatureLevelDependencies), CheckId = "SPD015402", DisplayName = "ListInstance references Feature", Description = "A ListInstance can reference a Feature in attribute 'FeatureId'", Message = "ListInstance '{0}' references Feature '{1}'", SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class ListInstanceReferencesFeature : Dependency<ListInstanceDefinition>
    {
        public override void Visit(ListInstanceDefinition listInstance, NotificationCollection notifications)
        {
            if (string.IsNullOrEmpty(listInstance.FeatureId))
            {
                return;
            }

            // The feature ID doubles as key and display name; nothing is recorded when the lookup
            // returns null.
            var dependency =
                listInstance.ParentApplication.FindTargetDependency(
                    typeof (FeatureDefinition), listInstance.FeatureId, listInstance.FeatureId,
                    new KnownDependenciesProvider());
            if (dependency != null)
            {
                this.Notify(listInstance, DependencyRelationship.Needs, dependency, notifications);
            }
        }

    }
}
