/*
 * Reports a list template whose Image attribute names a file that is neither a known platform
 * template file nor a template file deployed by the same solution.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Design
{
    [RuleMetadata(typeof(CorrectnessGroup), 
        CheckId = "SPC015510",
        DisplayName = "Deploy missing Image in ListTemplate",
        Description = "If a ListTemplate references a file in attribute 'Image' (e.g. an icon) the file must be deployed.",
        DefaultSeverity = Severity.Warning, 
        SharePointVersion = new string[] { AllVersions.v12,AllVersions.v14, AllVersions.v15, AllVersions.v16 },
        Message = "Deploy missing image file '{0}' in ListTemplate '{1}'.", 
		Resolution = "Add the necessary file to the solution as TemplateFile. See sample below: \r\n" + 
		"<code><Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\"> \r\n" + 
		"   <ListTemplate  \r\n" + 
		"      Name=\"announce\"  \r\n" + 
		"      ...  \r\n" + 
		"<b>      Image=\"/_layouts/images/itann.gif\"> \r\n" + 
		"</b>   </ListTemplate> \r\n" + 
		"</Elements></code> \r\n")]
    public class DeployMissingImageOfListTemplate : Rule<ListTemplateDefinition>
    {
        public override void Visit(ListTemplateDefinition target, NotificationCollection notifications)
        {
            // The Image value converted to a template file location; an empty or missing result
            // means there is no file to check.
            var templateFileLocation = target.GetImageAsTemplateFileLocation();
            if (string.IsNullOrEmpty(templateFileLocation)) return;

            int[] layouts = null;
            // Files the platform already ships are treated as present, so a stock icon path raises
            // no warning.
            if (KnownDependenciesProvider.IsSharePointTemplateFile(templateFileLocation, out layouts))
                return;
            // A file also counts as present when the parent solution deploys it as a template
            // file.
            if (TemplateFileHelper.IsTemplateFileInSolution(target.ParentApplication, templateFileLocation))
                return;
            
            string message = string.Format(this.MessageTemplate(), target.Image, target.ReadableElementName);
            // The selector t => t.Image ties the notification to the Image property, and the
            // message shows the raw Image value rather than the converted location.
            this.Notify<ListTemplateDefinition, string>(target, message, notifications, t => t.Image, target.GetSuppressMessageInfo());
        }
    }
}
