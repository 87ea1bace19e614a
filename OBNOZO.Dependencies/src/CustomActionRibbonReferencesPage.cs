/*
 * Links a ribbon custom action to the pages that its command handlers open. Only custom actions
 * that have a CommandUIExtension with both definitions and handlers are examined. Each handler's
 * CommandAction is taken as a page reference when it mentions "_layouts", "_admin" or "_images" or
 * starts with "http". Such an action is turned into a path by ConvertUrlToPath and looked up as a
 * template file reference. Each hit is recorded as a static dependency, and other actions are
 * ignored.
 */
using System;
using System.Linq;
using OBNOZO.Dependencies.Ribbon;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using CustomProjects.SharePoint;

namespace OBNOZO.Dependencies
{          
    [DependencyMetadataAttribute(typeof(FeatureLevelDependencies),
        CheckId = "SPD015706",
        DisplayName = "Custom Action Ribbon references Page",
        Description = "CustomAction Ribbon can reference an page in child 'CommandUIHandler'",
        Message = "Custom Action Ribbon '{0}' references Page '{1}'",
        SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class CustomActionRibbonReferencesPage : Dependency<CustomActionDefinition>
    {
        public override void Visit(CustomActionDefinition customAction, NotificationCollection notifications)
        {
            ISharePointApplication parentApp = customAction.ParentApplication;
            
            if (customAction.CommandUIExtension != null)
            {
                // Both collections must be present, or the custom action is not examined at all.
                if ((customAction.CommandUIExtension.CommandUIDefinitions != null) &&
                   (customAction.CommandUIExtension.CommandUIHandlers != null))
                {
                    foreach (var cmdUiHandler in customAction.CommandUIExtension.CommandUIHandlers)
                    {
                        string commandAction = cmdUiHandler.CommandAction;

                        // Handlers with no CommandAction are skipped, and the loop continues with
                        // the next handler.
                        if (!string.IsNullOrEmpty(commandAction))
                        {
                            // This filter decides which actions count as page references; relative
                            // URLs that contain none of these markers are never looked up.
                            if (commandAction.Contains("_layouts") || commandAction.Contains("_admin") || commandAction.Contains("_images") || commandAction.StartsWith("http"))
                            {
                                if (commandAction.StartsWith("javascript:",StringComparison.InvariantCultureIgnoreCase))
                                {
                                    continue;
                                }
                                // remove the site collection if existing as the templates contain Path
                                commandAction = CustomActionExtensions.ConvertUrlToPath(commandAction);

                                // The converted path is used as both lookup values.
                                var dependency = parentApp.FindTargetDependency(typeof(TemplateFileReference), commandAction, commandAction, new KnownDependenciesProvider());
                                if (dependency != null)
                                {
                                    Notify(customAction, DependencyRelationship.Static, dependency, notifications);
                                }


                            }
                        }
                    }
                }
            }
        }
    }
}
