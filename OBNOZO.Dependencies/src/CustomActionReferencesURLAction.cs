/*
 * Records that a custom action needs a template file when its UrlAction resolves to a template
 * file location. Visit converts UrlAction through GetUrlActionAsTemplateFileLocation and looks
 * that location up in the parent application. It notifies a Needs relationship only when the
 * lookup returns a dependency. Actions with no UrlAction, or whose UrlAction yields no location,
 * produce nothing.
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
    /// CustomAction references TemplateFile in URLAction
    /// </summary>
    [DependencyMetadata(typeof(FeatureLevelDependencies), CheckId = "SPD015702", DisplayName = "Custom Action references TemplateFile in URLAction", Description = "CustomAction can reference an file in attribute 'UrlAction'", Message = "Custom Action '{0}' references TemplateFile '{1}' in URLAction", SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class CustomActionReferencesURLAction : Dependency<CustomActionDefinition>
    {
        public override void Visit(CustomActionDefinition customAction, NotificationCollection notifications)
        {
            var rootApplication = customAction.ParentApplication;


            if (customAction.UrlAction != null)
            {
                var file=customAction.GetUrlActionAsTemplateFileLocation();
                if (file!= null)
                {
                    // The same location is passed as both the lookup key and the displayed name.
                    var dependency = rootApplication.FindTargetDependency(typeof(TemplateFileReference), file, file, new KnownDependenciesProvider());
                    if (dependency != null)
                    {
                        this.Notify(customAction, DependencyRelationship.Needs, dependency, notifications);
                    }
                }
            }
        }
    }
}
