/*
 * Reports image files referenced by ribbon controls of a custom action that are not deployed. Each
 * referenced image is tested against the known platform files, the solution's template files and
 * the feature file definitions. An unresolved image is reported with its position narrowed to the
 * control's attribute in the elements file, when that attribute can be found.
 */
using OBNOZO.Rules.Design;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Engine;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System;
using System.Collections.Generic;
using System.Xml;

namespace OBNOZO.Rules.Design
{
    // Warning for all four listed versions; Message takes the image URL, the control type, the
    // control Id, the attribute name and the custom action name.
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC015705",
        DisplayName = "Deploy missing file in Ribbon for CustomAction",
		Description = "If a CustomAction references a file in ribbon (e.g. an icon) the file must be deployed.",
        Resolution = "Add the necessary images to the solution as TemplateFile. See sample below: \r\n" + 
		"<code><Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\"> \r\n" + 
		"   <CustomAction Id=\"Ribbon.Library.Actions.ReplacementButton\" \r\n" + 
		"      Location=\"CommandUI.Ribbon\" \r\n" + 
		"      RegistrationId=\"101\" \r\n" + 
		"      RegistrationType=\"List\" \r\n" + 
		"      Title=\"Replace a Ribbon Button\"> \r\n" + 
		"      <CommandUIExtension> \r\n" + 
		"         <CommandUIDefinitions> \r\n" + 
		"            <CommandUIDefinition Location=\"Ribbon.Library.Actions.ConnectToClient\"> \r\n" + 
		"               <Button Id=\"Ribbon.Library.Actions.ConnectToClient.ReplacementButton\" \r\n" + 
		"                  Command=\"ReplacementButtonCommand\" \r\n" + 
		"<b>                  Image16by16=\"~site/_layouts/images/icons/Icon16.png\" \r\n" + 
		"                  Image32by32=\"~site/_layouts/images/icons/Icon32.png\" \r\n" + 
		"</b>                  LabelText=\"Replaced Button\" \r\n" + 
		"                  TemplateAlias=\"o2\" /> \r\n" + 
		"            </CommandUIDefinition> \r\n" + 
		"         </CommandUIDefinitions> \r\n" + 
		"         ... \r\n" + 
		"      </CommandUIExtension> \r\n" + 
		"   </CustomAction> \r\n" + 
		"</Elements></code>", 
        Message = "Deploy missing image file '{0}' in ribbon action '{1}' with Id '{2}', attribute '{3}', in CustomAction '{4}'.",
        DefaultSeverity = Severity.Warning, SharePointVersion = new string[] { AllVersions.v12,AllVersions.v14, AllVersions.v15, AllVersions.v16 })]
    public class DeployMissingRibbonImageOfCustomAction : Rule<CustomActionDefinition>
    {
        public override void Visit(CustomActionDefinition target, NotificationCollection notifications)
        {
            // Each entry is used for one image attribute of one ribbon control, supplying a URL, a
            // template file location, a control type, a control Id and an attribute name.
            var refineds = target.GetReferencedImages();

            foreach (var refImage in refineds)
            {
                int[] layouts = null;
                if (KnownDependenciesProvider.IsSharePointTemplateFile(refImage.TemplateFileLocation, out layouts))
                    continue;
                if (TemplateFileHelper.IsTemplateFileInSolution(target.ParentApplication, refImage.TemplateFileLocation))
                    continue;
                // Unlike the two template checks, this one is compared by the image URL as written
                // rather than by the template location.
                if (FeatureHelper.IsFileDefinition(target.ParentApplication, refImage.ImageUrl))
                    continue;

                string message = string.Format(this.MessageTemplate(), refImage.ImageUrl, refImage.CommandType, refImage.ObjectId, refImage.Attribute, target.ReadableElementName);
                ElementSummary summary = target.GetSummary();
                // With the custom action Id Ribbon.Library.Actions.ReplacementButton, the control
                // type Button and the control Id X, the query becomes
                // /ns:Elements/ns:CustomAction[@Id='Ribbon.Library.Actions.ReplacementButton']/ns:CommandUIExtension/ns:CommandUIDefinitions/ns:CommandUIDefinition/ns:Button[@Id='X'].
                string query = string.Format("/ns:Elements/ns:CustomAction[@Id='{0}']/ns:CommandUIExtension/ns:CommandUIDefinitions/ns:CommandUIDefinition/ns:{1}[@Id='{2}']", target.Id, refImage.CommandType, refImage.ObjectId);

                IXmlLineInfo location = Location.Find(target.ElementsFile, query, refImage.Attribute);
                // When the control or attribute cannot be located, the summary keeps the custom
                // action's own position.
                if (location.HasLineInfo())
                {
                    summary.LineNumber = location.LineNumber;
                    summary.LinePosition = location.LinePosition;
                }

                this.Notify(target, message, summary, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
