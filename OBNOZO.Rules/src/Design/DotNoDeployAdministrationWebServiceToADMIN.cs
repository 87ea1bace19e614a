/*
 * Flags template file references that place an .asmx web service under the ADMIN template folder.
 * It does this by testing the reference's relative location for an 'Admin\' prefix and an '.asmx'
 * suffix.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System;
namespace OBNOZO.Rules.Design
{
    /// <summary>
    /// Check that administration web services are not deployed to the ADMIN folder (SPC067202).
    /// </summary>
    [RuleMetadata(typeof(DeploymentGroup)
        , CheckId = "SPC067202"
        , DisplayName = "Do not deploy Administration Webservice (.asmx) to ADMIN folder"
        , Description = "A Administration Webservice (.asmx) should not be deployed to '\\TEMPLATE\\ADMIN\\' folder (url: '../_admin/..'). It should be deployed to '\\ADMISAPI\\' instead (url '../vti_adm/..')."
        , DefaultSeverity = Severity.Error
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Message = "Administration WebService '{0}' should not be deployed to folder ''\\TEMPLATE\\ADMIN\\'. Deploy it to '\\ADMISAPI\\' instead."
        , Resolution = "Move the asmx file and existing .wsdl and .disco files to '\\ADMISAPI\\' folder."
        , Links = new string[] {"Walkthrough: Creating a Custom ASP.NET Web Service", "http://msdn.microsoft.com/en-us/library/ms464040.aspx",
        "Sam Rivers's Blog: Where do you deploy custom SharePoint web service files to?", "http://blog.example/Blog/post/Where-do-you-deploy-custom-SharePoint-web-service-files-to-(asmx-discoaspx-and-wsdlaspx).aspx" }
    )]
    public class DotNoDeployAdministrationWebServiceToADMIN : Rule<TemplateFileReference>
    {
        public override void Visit(TemplateFileReference target, NotificationCollection notifications)
        {
            // Both tests ignore case, so 'ADMIN\Svc.ASMX' matches. The prefix must be the first
            // segment followed by a backslash, so 'Layouts\Admin\Svc.asmx' or a forward-slash path
            // does not match. Companion .wsdl or .disco files are never flagged by this check.
            if (target.Location.EndsWith(".asmx", StringComparison.InvariantCultureIgnoreCase) && target.Location.StartsWith("Admin\\", StringComparison.InvariantCultureIgnoreCase))
            {
                // The message names only the .asmx file, while the Resolution text also covers the
                // related files to move.
                String message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                this.Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }

}
