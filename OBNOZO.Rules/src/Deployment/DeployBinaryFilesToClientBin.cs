/*
 * Flags template files in a solution package that FileTypeHelper classifies as binary but whose
 * location lies outside Layouts\ClientBin. Visit tests each file's location, which is relative to
 * the template root, and adds one notification per offending file, named by that location.
 */
using System;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;

namespace OBNOZO.Rules.Deployment
{    
    /// <summary>
    /// Check for deployment of binary files like .BIN, .EXE, .DLL and .XAP to LAYOUTS/ClientBin folder.
    /// </summary>
    [RuleMetadata(typeof(DeploymentGroup),
        CheckId = "SPC060403",
        DisplayName = "Deploy binary files (like Assemblies) to ClientBin folder",
        Description = "Binary files should be deployed to LAYOUTS/ClientBin folder. This helps to find these files at the correct location.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Deploy TemplateFile '{0}' to LAYOUTS/ClientBin folder.",
        Resolution = "Change the deployment location of the TemplateFile. Ensure that binary files like .dll, .xap are deployed to LAYOUTS/ClientBin folder."
        )]
    public class DeployBinaryFilesToClientBin : Rule<TemplateFileReference>
    {
        public override void Visit(TemplateFileReference target, NotificationCollection notifications)
        {
            if (FileTypeHelper.IsBinary(target.Location))
            {
                // The prefix test ignores case. LAYOUTS\clientbin\app.xap passes, while
                // Layouts\MyApp\app.xap or a binary under Images is reported.
                if (!target.Location.StartsWith(@"Layouts\ClientBin", StringComparison.InvariantCultureIgnoreCase))
                {
                    var message = string.Format(this.MessageTemplate(), target.Location);
                    
                    // There is no attribute selector, so the notification is attached to the
                    // template file reference as a whole.
                    this.Notify(target, message, notifications, target.GetSuppressMessageInfo());
                }
            }
        }
    }
}
