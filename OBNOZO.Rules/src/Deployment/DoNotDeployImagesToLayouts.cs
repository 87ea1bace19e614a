/*
 * Flags image files deployed under the Layouts folder unless they sit in the IMAGES subfolder of a
 * locale folder. Visit splits the relative location on backslashes and accepts only the shape
 * Layouts\<number from 1000 to 9999>\IMAGES\..., returning early for it. Every other image under
 * Layouts falls through to a single notification that names the location.
 */
using System;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;

namespace OBNOZO.Rules.Deployment
{
    /// <summary>
    /// Recommends deploying images to IMAGES folders instead of LAYOUTS folder.
    /// </summary>
    [RuleMetadata(typeof(DeploymentGroup),
        CheckId="SPC060401",
        DisplayName = "Do not deploy Images to LAYOUTS folder",
        Description = "Do not deploy Images to LAYOUTS folder. Deploy to IMAGES folder instead.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "12", "14", "15" ,"16"},
        Message = "Deploy TemplateFile '{0}' not to LAYOUTS folder. Deploy to IMAGES folder instead. This helps to find images at the right place.",
        Resolution = "Change the deployment location of the TemplateFile so that images (like .gif, .jpg, .png) are deployed to /TEMPLATES/IMAGES or a folder with locale id (/TEMPLATES/LAYOUTS/1033/IMAGES) and are available via URL '/_layouts/images/'."
        )]
    public class DoNotDeployImagesToLayouts : Rule<TemplateFileReference>
    {
        public override void Visit(TemplateFileReference target, NotificationCollection notifications)
        {
            if (FileTypeHelper.IsImage(target.Location))
            {
                if (target.Location.StartsWith("Layouts\\", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Layouts\1033\IMAGES\logo.png splits into Layouts, 1033, IMAGES and logo.png.
                    // parts[1] parses to 1033, which is in range, and parts[2] equals IMAGES
                    // ignoring case, so nothing is reported.
                    var parts = target.Location.Split(new[] { '\\' });
                    if (parts.Length > 1)
                    {
                        int localeID = 0;
                        bool success = int.TryParse(parts[1], out localeID);
                        // Any four-digit number is accepted as a locale folder.
                        // Layouts\123\IMAGES\a.png or Layouts\MyApp\a.png fail this test and are
                        // reported.
                        if (success && localeID >= 1000 && localeID < 10000) 
                        {
                            // Layouts\1033\logo.png has a valid locale folder, but parts[2] is the
                            // file name, so it is still reported.
                            if (parts.Length > 2 && parts[2].Equals("IMAGES", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // -> correct deployment location of images to TEMPLATES/LAYOUTS/1033/IMAGES.
                                return;
                            }
                        }
                    }

                    var message = string.Format(this.MessageTemplate(), target.Location);
                    this.Notify(target, message, notifications, target.GetSuppressMessageInfo());
                }
            }
        }

    }
}
