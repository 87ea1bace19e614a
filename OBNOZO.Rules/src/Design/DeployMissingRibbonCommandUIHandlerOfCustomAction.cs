/*
 * Reports ribbon command handlers of a custom action whose CommandAction points into the _layouts,
 * _admin or _images folders, at a file that the platform does not ship and the solution does not
 * deploy. Visit walks each CommandUIHandler and turns a qualifying URL into a template file path.
 * It then checks that path against the known platform files and the solution's template files
 * before notifying.
 */
using OBNOZO.Rules.Design;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBNOZO.Rules.Design
{
    // Warning for all four listed versions. Message takes five values: the raw CommandAction, the
    // fixed text CommandUIHandler, the handler's Command, the fixed text CommandAction and the
    // custom action's readable name.
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC015706",
        DisplayName = "Deploy missing file in CommandUIHandler for CustomAction",
		Description = "If a CustomAction references a file in ribbon CommandUIHandler (e.g. a page) the file must be deployed.",
        Resolution = "Add the necessary file to the solution as TemplateFile. See sample below: \r\n" +
		"<code><Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\"> \r\n" + 
		"   <CustomAction Id=\"Ribbon.Library.Actions.ReplacementButton\" \r\n" + 
		"      Location=\"CommandUI.Ribbon\" \r\n" + 
		"      RegistrationId=\"101\" \r\n" + 
		"      RegistrationType=\"List\" \r\n" + 
		"      Title=\"Replace a Ribbon Button\"> \r\n" + 
		"      <CommandUIExtension> \r\n" + 
		"         <CommandUIDefinitions> \r\n" + 
		"            <CommandUIDefinition Location=\"Ribbon.Library.Actions.ConnectToClient\"> \r\n" + 
		"            ... \r\n" + 
		"            </CommandUIDefinition> \r\n" + 
		"         </CommandUIDefinitions> \r\n" + 
		"         <CommandUIHandlers> \r\n" + 
		"<b>            <CommandUIHandler Command=\"CommandSettings\" CommandAction=\"~site/_layouts/Action.aspx?List={ListId}\" /> \r\n" + 
		"</b>         </CommandUIHandlers> \r\n" + 
		"         ... \r\n" + 
		"      </CommandUIExtension> \r\n" + 
		"   </CustomAction> \r\n" + 
		"</Elements></code>", 
        Message = "Deploy missing file '{0}' in ribbon action '{1}' with Id '{2}', attribute '{3}', in CustomAction '{4}'.",
        DefaultSeverity = Severity.Warning, SharePointVersion = new string[] { AllVersions.v12,AllVersions.v14, AllVersions.v15, AllVersions.v16 })]
    public class DeployMissingRibbonCommandUIHandlerOfCustomAction : Rule<CustomActionDefinition>
    {
        public override void Visit(CustomActionDefinition target, NotificationCollection notifications)
        {
            // Both the definitions and the handlers must be present; a custom action without a
            // ribbon extension yields nothing.
            if (target.CommandUIExtension != null && target.CommandUIExtension.CommandUIDefinitions != null && target.CommandUIExtension.CommandUIHandlers != null)
            {
                foreach (var commandUIHandler in target.CommandUIExtension.CommandUIHandlers)
                {
                    // The raw CommandAction stays on the handler for the message, while the local
                    // url is rewritten below.
                    string url = commandUIHandler.CommandAction;
                    if (!string.IsNullOrEmpty(url))
                    {
                        // Only URLs into these system folders are checked. For example,
                        // ~site/_layouts/Action.aspx?List={ListId} qualifies, while a relative
                        // page such as Pages/Action.aspx is not examined at all.
                        if( url.Contains("_layouts") || url.Contains("_admin") || url.Contains("_images"))                       
                        { 
                            if (url.Trim().StartsWith("javascript", StringComparison.InvariantCultureIgnoreCase))
                                continue;

                            url = CustomActionExtensions.ConvertUrlToPath(url);
                            // A null result means the URL could not be turned into a path.
                            if (url == null) continue;

                            // KnownDependenciesProvider.IsSharePointTemplateFile() needs a path, not an url
                            int[] layouts = null;
                            if (KnownDependenciesProvider.IsSharePointTemplateFile(url, out layouts))
                                continue;

                            // A file the solution deploys as a template file counts as present.
                            if(TemplateFileHelper.IsTemplateFileInSolution(target.ParentApplication, url))
                                continue;

                            // Rule cannot check additional dependencies from CommandUIDefinition
                            // If such a file e.g. a script is not deployed an error:
                            //      The referenced component is not registered. System.InvalidOperationException - Page.ClientScript 
                            //      requires a valid ScriptManager on the page
                            // occurs.

                            string message = string.Format(this.MessageTemplate(), commandUIHandler.CommandAction, "CommandUIHandler", commandUIHandler.Command, "CommandAction", target.ReadableElementName);
                            // The notification is attached to the custom action as a whole rather
                            // than to the handler.
                            this.Notify(target, message, notifications, target.GetSuppressMessageInfo());
                        }
                    }
                }
            }
        }
    }
}
