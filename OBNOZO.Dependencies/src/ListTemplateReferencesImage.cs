/*
 * Records that a list template needs the image named in its Image attribute. Visit converts the
 * attribute through GetImageAsTemplateFileLocation and returns when that yields null or an empty
 * string. Otherwise it looks the location up as a TemplateFileReference and notifies a Needs
 * relationship when it resolves.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Assembly;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.WSP;

namespace OBNOZO.Dependencies
{
    /// <summary>
    /// ListTemplate references image
    /// </summary>
    [DependencyMetadata(typeof(FeatureLevelDependencies), CheckId = "SPD025501", DisplayName = "ListTemplate references Image", Description = "ListTemplate can reference an image in attribute 'Image'", Message = "ListTemplate '{0}' references Image '{1}'", SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class ListTemplateReferencesImage : Dependency<ListTemplateDefinition>
    {
        public override void Visit(ListTemplateDefinition target, NotificationCollection notifications)
        {
            var rootApplication = target.ParentApplication;
            var file=target.GetImageAsTemplateFileLocation();
            if ( String.IsNullOrEmpty(file) ) return;
                
            // The location serves as both key and display name; a null result records nothing.
            var dependency = rootApplication.FindTargetDependency(typeof(TemplateFileReference), file, file, new KnownDependenciesProvider());
            if (dependency != null)
            {
                this.Notify(target, DependencyRelationship.Needs, dependency, notifications);
            }                
        }
    }
}
