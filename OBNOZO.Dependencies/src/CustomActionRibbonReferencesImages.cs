/*
 * Links a ribbon custom action to the images its command UI references. Each referenced image is
 * first searched among the module file definitions by its ImageUrl, and every match is recorded as
 * a static dependency. Only when no module file matches does the rule fall back to a template file
 * lookup by the image's TemplateFileLocation, whose hit is also recorded as static. An image that
 * neither lookup resolves produces no record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Dependencies.Ribbon;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using CustomProjects.SharePoint;

namespace OBNOZO.Dependencies
{          

    [DependencyMetadataAttribute(typeof(FeatureLevelDependencies),
        CheckId = "SPD015705",
        DisplayName = "Custom Action Ribbon references Images",
        Description = "CustomAction Ribbon can reference an image in child 'CommandUIExtension'",
        Message = "Custom Action Ribbon '{0}' references Image '{1}'",
        SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class CustomActionRibbonReferencesImages : Dependency<CustomActionDefinition>
    {
        public override void Visit(CustomActionDefinition customAction, NotificationCollection notifications)
        {
            ISharePointApplication parentApp = customAction.ParentApplication;
            
            // When GetReferencedImages returns null, the custom action has no image references and
            // nothing is recorded.
            if (customAction.GetReferencedImages() != null)
            {
                foreach (var imgRef in customAction.GetReferencedImages())
                {
                    List<IModuleFileDefinition> moduleFileDefinitions = FeatureHelper.FindFileDefinitions(parentApp, imgRef.ImageUrl);
                    // Module files take precedence, so an image found in a module is never looked
                    // up among the template files.
                    if (moduleFileDefinitions.Any())
                    {
                        foreach (var fileDefinition in moduleFileDefinitions)
                        {
                            Notify(customAction, DependencyRelationship.Static, fileDefinition as IDependencyInformationProvider,
                                notifications);
                        }
                    }
                    else
                    {
                        // The fallback uses TemplateFileLocation rather than ImageUrl as both
                        // lookup values.
                        var dependency = parentApp.FindTargetDependency(typeof(TemplateFileReference), imgRef.TemplateFileLocation, imgRef.TemplateFileLocation, new KnownDependenciesProvider());
                        if (dependency != null)
                        {
                            Notify(customAction, DependencyRelationship.Static, dependency,
                                notifications);
                        }
                    }

                }
            }
        }
    }
}
