/*
 * Checks that an app declares an icon that loads as a 96x96 PNG image, and raises an Error
 * otherwise. Visit ends in one of four outcomes: no icon path, a PNG of the wrong size, a readable
 * image in another format, or a file that cannot be loaded as an image. Each outcome fills the
 * single {0} placeholder of the message template with its own explanation and raises exactly one
 * notification.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Apps;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System;

namespace OBNOZO.Rules.Apps.Correctness
{
  [RuleMetadata(typeof(CorrectnessGroup),
    CheckId = "SPC011041",
    DisplayName = "Provide a valid PNG Image as AppIcon",
    Description = "Each app must contain a valid AppIcon in format PNG.",
    DefaultSeverity = Severity.Error,
    SharePointVersion = new string[] { "15", "16" },
    Links = new string[] { "MSDN: SupportedLanguages element", "http://msdn.microsoft.com/en-us/library/jj583353(v=office.15).aspx" },
    Message = "The app contains an invalid AppIcon. {0}",
    Resolution = "Add a valid PNG file as AppIcon to the app.")]
    public class ProvideValidPNGAppIcon : Rule<AppDefinition>
    {
        public override void Visit(AppDefinition target, NotificationCollection notifications)
        {
            // A null or empty AppIconPath goes to the else branch, which reports a missing icon
            // instead of trying to open anything.
            if (!String.IsNullOrEmpty(target.AppIconPath))
            {
                try
                {
                    // Image.FromStream throws when the data is not a supported image format; that,
                    // and any exception from OpenRead, ends in the catch block below.
                    using (var iconStream = target.AppIconPath.OpenRead())
                    using (System.Drawing.Image img = System.Drawing.Image.FromStream(iconStream))
                    {
                    // RawFormat reflects the encoded data, not the file name, so a file named as
                    // PNG but holding JPEG data is still rejected.
                    if (img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Png))
                    {
                        // Image is png, check size
                        if (img.Width == 96 && img.Height == 96)
                            // size is correct
                            return;
                        // size is not correct
                        var resultMessage = String.Format(this.MessageTemplate(),
                            "The file has not the dimension 96x96. Current dimension: " + img.Width.ToString() +
                            "x" + img.Height.ToString());
                        // For a 128x64 PNG the explanation reads "The file has not the dimension
                        // 96x96. Current dimension: 128x64".
                        Notify(target, resultMessage,
                            notifications,
                            target.GetSuppressMessageInfo());
                        // Returning here keeps the format branch below from reporting the same PNG
                        // a second time.
                        return;
                    }
                    // in any other case, define an error, the image must be png exactly
                    string format = "unknown";
                    // Only the listed formats get a name; any other format GDI+ can load, such as
                    // an icon file, keeps the text "unknown".
                    if (img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Gif))
                        format = "GIF";
                    else if (img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Jpeg))
                        format = "JPEG";
                    else if (img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Exif))
                        format = "EXIF";
                    else if (img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Bmp))
                        format = "BMP";
                    else if (img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Tiff))
                        format = "TIFF";
                    else if(img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Emf))
                        format = "EMF";
                    else if (img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Wmf))
                        format = "WMF";

                    var message = String.Format(this.MessageTemplate(),
                        "The file is not a valid PNG file. The format is " + format + ".");
                    Notify(target, message,
                        notifications,
                        target.GetSuppressMessageInfo());
                    }
                }
                catch (Exception ex)
                {
                    // file is corrupt
                    var message = String.Format(this.MessageTemplate(),
                        "The file is not a valid image: " + ex.Message);
                    // The exception's own message is appended, so the wording of this notification
                    // depends on what was thrown.
                    Notify(target, message,
                        notifications,
                        target.GetSuppressMessageInfo());
                }
            }
            else
            {
                // no AppIcon available
                var message = String.Format(this.MessageTemplate(),
                        "The app contains no file with name 'AppIcon.png'.");
                // Reached only when AppIconPath is null or empty, and it is raised with the same
                // Error severity as an invalid image.
                Notify(target, message,
                    notifications,
                    target.GetSuppressMessageInfo());
            }
        }
    }
}
