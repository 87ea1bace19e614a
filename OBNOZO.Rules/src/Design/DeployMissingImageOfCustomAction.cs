/*
 * Reports a custom action whose ImageUrl names a file that is neither a known platform template
 * file nor a template file deployed by its solution.
 */
using OBNOZO.Rules.Design;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Design
{
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC015704",
        DisplayName = "Deploy missing file in ImageUrl for CustomAction",
		Description = "If a CustomAction references a file in attribute 'ImageUrl' (e.g. an icon) the file must be deployed.",
        Resolution = "Add the necessary file to the solution as TemplateFile.", 
        Message = "Deploy missing image file '{0}' in CustomAction '{1}'.",
        DefaultSeverity = Severity.Warning, SharePointVersion = new string[] { AllVersions.v12,AllVersions.v14, AllVersions.v15, AllVersions.v16 })]
    public class DeployMissingImageOfCustomAction : Rule<CustomActionDefinition>
    {
        public override void Visit(CustomActionDefinition target, NotificationCollection notifications)
        {
            // An empty or missing converted location means there is no file to check.
            var templateFileLocation = target.GetImageUrlAsTemplateFileLocation();
            if (string.IsNullOrEmpty(templateFileLocation)) return;

            int[] layouts = null;
            // Files the platform ships and files the solution deploys as template files both count
            // as present.
            if (KnownDependenciesProvider.IsSharePointTemplateFile(templateFileLocation, out layouts))
                return;

            if (TemplateFileHelper.IsTemplateFileInSolution(target.ParentApplication, templateFileLocation))
                return;

            // The message shows ImageUrl as written, not the converted location, and the
            // notification covers the whole custom action.
            string message = string.Format(this.MessageTemplate(), target.ImageUrl, target.ReadableElementName);
            this.Notify(target, message, notifications, target.GetSuppressMessageInfo());
        }
    }
}
