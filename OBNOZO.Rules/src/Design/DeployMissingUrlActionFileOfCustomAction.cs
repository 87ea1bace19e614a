/*
 * Reports a custom action whose UrlAction points to a file that is neither a known platform
 * template file nor deployed by its solution as a template file.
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
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC015703",
        DisplayName = "Deploy missing file in UrlAction for CustomAction",
		Description = "If a CustomAction references a file in attribute 'UrlAction' (e.g. ASPX page) the file must be deployed. Otherwise a click on this CustomAction will lead to 404 error.",
        Resolution = "Add the necessary file to the solution as TemplateFile.",
        Message = "Deploy missing file '{0}' in CustomAction '{1}'.",
        DefaultSeverity = Severity.Warning, SharePointVersion = new string[] { AllVersions.v12,AllVersions.v14, AllVersions.v15, AllVersions.v16 })]
    public class DeployMissingUrlActionFileOfCustomAction : Rule<CustomActionDefinition>
    {
        public override void Visit(CustomActionDefinition target, NotificationCollection notifications)
        {
            // An empty or missing location ends the check with no notification.
            var templateFileLocation = target.GetUrlActionAsTemplateFileLocation();
            if (string.IsNullOrEmpty(templateFileLocation)) return;

            int[] layouts = null;
            // Files the platform ships count as present.
            if (KnownDependenciesProvider.IsSharePointTemplateFile(templateFileLocation, out layouts))
                return;

            // So do files that the parent solution deploys as template files.
            if (TemplateFileHelper.IsTemplateFileInSolution(target.ParentApplication, templateFileLocation))
                return;

            // The message quotes UrlAction.Url as written rather than the converted location, and
            // the notification covers the whole custom action.
            string message = string.Format(this.MessageTemplate(), target.UrlAction.Url, target.ReadableElementName);
            this.Notify(target, message, notifications, target.GetSuppressMessageInfo());
        }
    }
}
