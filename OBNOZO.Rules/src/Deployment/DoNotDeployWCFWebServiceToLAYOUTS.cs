/*
 * Reports template files with an '.svc' extension whose Location starts with the Layouts folder,
 * one notification per matching file.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.Deployment
{
    [RuleMetadata(
        typeof(DeploymentGroup),
        CheckId = "SPC067601",
        DisplayName = "Do not deploy a WCF Webservice (.svc) to LAYOUTS folder",
        Description = "A WCF Webservice (.svc) should not be deployed to '\\TEMPLATE\\LAYOUTS\\' folder (url: '../_layouts/..'). It should be deployed to '\\ISAPI\\' instead (url '../vti_bin/..').",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "WCF WebService '{0}' should not be deployed to folder '\\TEMPLATE\\LAYOUTS\\'. Deploy it to '\\ISAPI\\' instead.",
        Resolution = "Move the svc file to '\\ISAPI\\' folder.",
        Links = new string[] {"Creating a Custom WCF Service in SharePoint Foundation", "http://msdn.microsoft.com/en-us/library/ff521581(v=office.14).aspx", "A Developer's Blog: Where do you deploy custom SharePoint web service files to?", "http://blog.example/post/Where-do-you-deploy-custom-SharePoint-web-service-files-to-(asmx-discoaspx-and-wsdlaspx).aspx"})]
    public class DoNotDeployWCFWebServiceToLAYOUTS : Sdk.Rules.Rule<TemplateFileReference>
    {
        public override void Visit(TemplateFileReference target, NotificationCollection notifications)
        {
            // Both tests ignore case, so for Location 'LAYOUTS\MyApp\Service.SVC' both hold and a
            // notification follows. 'ISAPI\MyApp\Service.svc' fails the prefix test, and
            // 'Layouts\MyApp\Service.asmx' fails the suffix test. The prefix includes the
            // backslash, so a folder named 'LayoutsExtra' does not match.
            if (target.Location.EndsWith(".svc", StringComparison.InvariantCultureIgnoreCase)
             && target.Location.StartsWith("Layouts\\", StringComparison.InvariantCultureIgnoreCase))
            {
                string message = string.Format(this.MessageTemplate(), target.ReadableElementName);

                this.Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
