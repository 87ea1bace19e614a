/*
 * Reports template files with an '.svc' extension located under the Admin folder, one notification
 * per matching file; this is the administration counterpart of the Layouts rule.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.Deployment
{
    [RuleMetadata(
        typeof(DeploymentGroup),
        CheckId = "SPC067602",
        DisplayName = "Do not deploy a WCF Administration Webservice (.svc) to ADMIN folder",
        Description = "A WCF Administration Webservice (.svc) should not be deployed to '\\TEMPLATE\\ADMIN\\' folder (url: '../_admin/..'). It should be deployed to '\\ADMISAPI\\' instead (url '../vti_adm/..').",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Administration WebService '{0}' should not be deployed to folder ''\\TEMPLATE\\ADMIN\\'. Deploy it to '\\ADMISAPI\\' instead.",
        Resolution = "Move the svc file to '\\ADMISAPI\\' folder.",
        Links = new string[] { "Creating a Custom WCF Service in SharePoint Foundation", "http://msdn.microsoft.com/en-us/library/ff521581(v=office.14).aspx", "A Developer's Blog: Where do you deploy custom SharePoint web service files to?", "http://blog.example/post/Where-do-you-deploy-custom-SharePoint-web-service-files-to-(asmx-discoaspx-and-wsdlaspx).aspx" })]
    public class DoNotDeployWCFAdministrationWebServiceToADMIN : Sdk.Rules.Rule<TemplateFileReference>
    {
        public override void Visit(TemplateFileReference target, NotificationCollection notifications)
        {
            // The test is the same as in the Layouts rule but with the prefix 'Admin\'.
            // 'ADMIN\Tools\Manage.svc' matches regardless of case, 'Layouts\Tools\Manage.svc' is
            // left to the other rule, and 'AdminTools\Manage.svc' does not match because the
            // prefix includes the backslash.
            if (target.Location.EndsWith(".svc", StringComparison.InvariantCultureIgnoreCase)
             && target.Location.StartsWith("Admin\\", StringComparison.InvariantCultureIgnoreCase))
            {
                // {0} is filled with the file's readable name, while the folder names in the
                // message are fixed text.
                string message = string.Format(this.MessageTemplate(), target.ReadableElementName);

                this.Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
