/*
 * Records that a feature site template association needs the site template named in its
 * TemplateName attribute. Visit skips associations without TemplateName. It looks the name up as a TemplatesTemplateConfiguration
 * and notifies a Needs relationship when a dependency is returned.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Assembly;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Dependencies
{
    /// <summary>
    /// TemplateAssocation references SiteTemplate via TemplateName attribute
    /// </summary>
    [DependencyMetadata(typeof(FeatureLevelDependencies), CheckId = "SPD027002", DisplayName = "TemplateAssocation references SiteTemplate", Description = "TemplateAssocation references SiteTemplate in attriute 'TemplateName'", Message = "TemplateAssocation '{0}' references SiteTemplate '{1}'", SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class TemplateAssocationReferencesSiteTemplate : Dependency<FeatureSiteTemplateAssociationDefinition>
    {
        public override void Visit(FeatureSiteTemplateAssociationDefinition target, NotificationCollection notifications)
        {
            // An empty TemplateName means no template is referenced.
            if (string.IsNullOrEmpty(target.TemplateName))
            {
                return;
            }

            // The template name is both lookup key and display name; a null result records
            // nothing.
            var dependency =
                target.ParentApplication.FindTargetDependency(
                    typeof (TemplatesTemplateConfiguration), target.TemplateName, target.TemplateName,
                    new KnownDependenciesProvider());
            if (dependency != null)
            {
                this.Notify(target, DependencyRelationship.Needs, dependency, notifications);
            }
        }
    }
}
