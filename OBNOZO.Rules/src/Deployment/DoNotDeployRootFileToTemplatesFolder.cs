/*
 * Flags RootFile entries whose location lies under the TEMPLATE folder, where a TemplateFile entry
 * is expected instead. Each matching reference gets one critical warning carrying its location.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System;

namespace OBNOZO.Rules.Deployment 
{
    /// <summary>
    /// Rule Detection and Notification
    /// </summary>
    [RuleMetadata(typeof(DeploymentGroup)
          , CheckId = "SPC060303"
          , DisplayName = "Do not deploy RootFile to TEMPLATE folder"
          , Description = "Deploy a RootFile not to the TEMPLATE folder. Deploy this file as TemplateFile in the solution."
          , Message = "Do not deploy RootFile '{0}' to TEMPLATE folder. Deploy the file as TemplateFile in the solution."
          , Resolution = "Change the RootFile to a TemplateFile in the manifest.xml of the solution."
    , DefaultSeverity = Severity.CriticalWarning
    , SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class DoNotDeployRootFileToTemplatesFolder : Rule<RootFileReference>
    {
        public override void Visit(RootFileReference target, NotificationCollection notifications)
        {
            // The trailing backslash is part of the prefix, so "template\LAYOUTS\a.aspx" matches,
            // while "TEMPLATES\a.aspx" and "TEMPLATE/a.aspx" do not.
            if (target.Location.StartsWith(@"TEMPLATE\", StringComparison.InvariantCultureIgnoreCase))
            {
                var message = string.Format(this.MessageTemplate(), target.Location);
                Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
