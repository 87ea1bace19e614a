/*
 * Flags template file references that place an .asmx web service under the LAYOUTS template
 * folder. It tests the reference's relative location for a 'Layouts\' prefix and an '.asmx'
 * suffix, mirroring the ADMIN check with a different prefix.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System;
namespace OBNOZO.Rules.Design
{
    /// <summary>
    /// Check that web services are not deployed to the LAYOUTS folder (SPC067201).
    /// </summary>
    [RuleMetadata(typeof(DeploymentGroup)
        , CheckId = "SPC067201"
        , DisplayName = "Do not deploy Webservice (.asmx) to LAYOUTS folder"
        , Description = "A Webservice (.asmx) should not be deployed to '\\TEMPLATE\\LAYOUTS\\' folder (url: '../_layouts/..'). It should be deployed to '\\ISAPI\\' instead (url '../vti_bin/..')."
        , DefaultSeverity = Severity.Error
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Message = "WebService '{0}' should not be deployed to folder '\\TEMPLATE\\LAYOUTS\\'. Deploy it to '\\ISAPI\\' instead."
        , Resolution = "Move the asmx file and existing .wsdl and .disco files to '\\ISAPI\\' folder."
        , Links = new string[] {"Walkthrough: Creating a Custom ASP.NET Web Service", "http://msdn.microsoft.com/en-us/library/ms464040.aspx",
        "Sam Rivers's Blog: Where do you deploy custom SharePoint web service files to?", "http://blog.example/Blog/post/Where-do-you-deploy-custom-SharePoint-web-service-files-to-(asmx-discoaspx-and-wsdlaspx).aspx"}
    )]
    public class DoNoDeployWebServiceToLAYOUTS : Rule<TemplateFileReference>
    {
        public override void Visit(TemplateFileReference target, NotificationCollection notifications)
        {
            // Case is ignored in both tests, so 'LAYOUTS\MyApp\Svc.Asmx' matches at any depth
            // below LAYOUTS. A location whose first segment is anything else never matches, and
            // neither does a .wsdl or .disco file.
            if (target.Location.EndsWith(".asmx", StringComparison.InvariantCultureIgnoreCase) && target.Location.StartsWith("Layouts\\", StringComparison.InvariantCultureIgnoreCase))
            {
                // Each matching reference yields exactly one notification, naming the file by its
                // readable element name.
                String message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                this.Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }

}
