/*
 * Records that a feature needs the preview image named in its ImageUrl attribute. Visit hands the
 * feature and its parent application to NotifyPreviewImage. That method maps the URL to a template
 * file location under Images and notifies a Needs relationship when the application resolves it.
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
    /// Feature references image
    /// </summary>
    [DependencyMetadata(typeof(FeatureLevelDependencies), CheckId = "SPD012112", DisplayName = "Feature references Image", Description = "Feature can reference an image in attribute 'ImageUrl'", Message = "Feature '{0}' references Image '{1}'", SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class FeatureReferencesImage : Dependency<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            var rootApplication = feature.ParentApplication;

            NotifyPreviewImage(rootApplication, feature, notifications);
        }

        private void NotifyPreviewImage(ISharePointApplication parentApplication, FeatureDefinition feature, NotificationCollection notifications)
        {
            // An empty or missing ImageUrl means the feature references no image.
            if (String.IsNullOrEmpty(feature.ImageUrl))
            {
                return;
            }

            // Slashes become backslashes under Images, so an ImageUrl of MyProj/icon.png becomes
            // Images\MyProj\icon.png, which is used as both lookup key and display name.
            string locationInWSP = @"Images\" + feature.ImageUrl.Replace("/", "\\");

            var dependency = parentApplication.FindTargetDependency(typeof(TemplateFileReference), locationInWSP, locationInWSP, new KnownDependenciesProvider());
            if (dependency != null)
            {
                this.Notify(feature, DependencyRelationship.Needs, dependency, notifications);
            }


        }
    }
}
