/*
 * Reports web templates whose ImageUrl points to an image that is neither a known SharePoint file
 * nor a template file in the solution. Visit converts the URL to a path once, feeds that path to
 * both lookups, and returns at the first one that finds the image.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.Deployment
{
    [RuleMetadata(
        typeof(DeploymentGroup),
        CheckId = "SPC067701",
        DisplayName = "Deploy missing image for WebTemplate",
        Description = "If a custom icon for a WebTemplate is defined in attribute 'ImageUrl' the file should be deployed to SharePoint if not a SharePoint default image is used.",
        DefaultSeverity = Severity.CriticalWarning,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Deploy missing image '{0}' in WebTemplate '{1}'.",
        Resolution = "Add the necessary file to the solution as TemplateFile. See sample below: \r\n"
                   + "<code><Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\"> \r\n"
                   + "  <WebTemplate Name=\"WebTemplate\" \r\n"
                   + "    Title=\"Standard Site\" \r\n"
                   + "    BaseTemplateID=\"1\" \r\n"
                   + "    BaseTemplateName=\"STS\" \r\n"
                   + "    BaseConfigurationID=\"0\" \r\n"
                   + "<b>    ImageUrl=\"/_layouts/images/CustomTemplate/WebTemplateImage.png\" \r\n"
                   + "</b>    DisplayCategory=\"Custom\" /> \r\n"
                   + "</Elements></code>")]
    public class DeployMissingImageForWebTemplate : Sdk.Rules.Rule<WebTemplateDefinition>
    {
        public override void Visit(WebTemplateDefinition target, NotificationCollection notifications)
        {
            // With no ImageUrl there is nothing to deploy, so null or empty values are never
            // reported.
            if (string.IsNullOrEmpty(target.ImageUrl))
            {
                return;
            }

            string imagePath = CustomActionExtensions.ConvertUrlToPath(target.ImageUrl);

            int[] supportedSPVersions;

            // The built-in file check runs first, so default images pass without a search of the
            // solution. The decision rests only on its return value, not on the versions it
            // outputs.
            if (KnownDependenciesProvider.IsSharePointTemplateFile(imagePath, out supportedSPVersions))
            {
                return;
            }

            // The rule falls through to a notification only when this lookup in
            // target.ParentApplication also fails.
            if (TemplateFileHelper.IsTemplateFileInSolution(target.ParentApplication, imagePath))
            {
                return;
            }

            // {0} receives the original ImageUrl rather than the converted path, so the message
            // shows the URL as written.
            string message = string.Format(this.MessageTemplate(), target.ImageUrl, target.ReadableElementName);

            this.Notify(target, message, notifications, t => t.ImageUrl, target.GetSuppressMessageInfo());
        }
    }
}
