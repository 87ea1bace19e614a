/*
 * Records that a feature site template association needs the feature named by its Id attribute.
 * Visit skips associations with no Id. It looks the Id up as a FeatureDefinition and notifies a Needs relationship when a dependency is
 * returned.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Assembly;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Dependencies
{
    /// <summary>
    /// TemplateAssocation references Feature via Id attribute
    /// </summary>
    [DependencyMetadata(typeof(FeatureLevelDependencies), CheckId = "SPD027001", DisplayName = "TemplateAssocation references Feature", Description = "TemplateAssocation references Feature in attriute 'Id'", Message = "TemplateAssocation '{0}' references Feature '{1}'", SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class TemplateAssocationReferencesFeature : Dependency<FeatureSiteTemplateAssociationDefinition>
    {
        public override void Visit(FeatureSiteTemplateAssociationDefinition target, NotificationCollection notifications)
        {
            if (string.IsNullOrEmpty(target.Id))
            {
                return;
            }

            // The Id is both key and display name; a null result records nothing.
            var dependency =
                target.ParentApplication.FindTargetDependency(
                    typeof (FeatureDefinition), target.Id, target.Id, new KnownDependenciesProvider());
            if (dependency != null)
            {
                this.Notify(target, DependencyRelationship.Needs, dependency, notifications);
            }
        }
    }
}
