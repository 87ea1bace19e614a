/*
 * Flags template files under the Images folder whose type FileTypeHelper does not classify as an
 * image. It is the counterpart of the Layouts image rule: that one keeps images out of Layouts,
 * and this one keeps non-images out of Images. Each offending file gets one notification named by
 * its location.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Deployment
{
    /// <summary>
    /// Recommends deploying only images to IMAGES folders.
    /// </summary>
    [RuleMetadata(typeof(DeploymentGroup),
          CheckId = "SPC060402",
        DisplayName = "Deploy only Images to IMAGES folder",
        Description = "Deploy only Images to IMAGES folder. For files which are not images choose a different folder (e.g. LAYOUTS).",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Deploy TemplateFile '{0}' not to IMAGES folder. Deploy only images (like .gif, .jpg, .png) to that folder. For files which are not images choose a different folder (e.g. LAYOUTS).",
        Resolution = "Change the deployment location of the TemplateFile and do not deploy to /TEMPLATES/IMAGES."
        )]
    public class DeployOnlyImageToImagesFolder : Rule<TemplateFileReference>
    {
        public override void Visit(TemplateFileReference target, NotificationCollection notifications)
        {
            // The trailing backslash restricts the match to the Images folder itself, ignoring
            // case. Images\logo.png and IMAGES\sub\x.js match, but a folder named ImagesExtra does
            // not.
            if (target.Location.StartsWith(@"Images\", StringComparison.InvariantCultureIgnoreCase))
            {
                // For example, Images\script.js is reported with its location, while an image such
                // as Images\logo.png is left alone.
                if (!FileTypeHelper.IsImage(target.Location))
                {
                    var message = string.Format(this.MessageTemplate(), target.Location);
                    
                    this.Notify(target, message, notifications, target.GetSuppressMessageInfo());
                }
            }
        }
    }
}
