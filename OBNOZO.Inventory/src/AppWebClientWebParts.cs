/*
 * Lists each client web part deployed to the AppWeb as a nine-cell row: the host-web columns plus
 * the content Location.
 */
using OBNOZO.Inventory.Groups;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Apps;

namespace OBNOZO.Inventory
{
    [InventoryMetadata(typeof(FeatureElementsGroup),
        CheckId = "SPI026402",
        DisplayName = "AppWeb ClientWebParts",
        Description = "Provides information about deployed ClientsWebparts to the AppWeb.",
        Message = "Added AppWeb ClientWebPart '{0}' to inventory",
        SharePointVersion = new[] { "15", "16" })]
    public class AppWebClientWebParts : Sdk.Inventory.Inventory<AppWebClientWebPartDefinition>
    {
        public override void Visit(AppWebClientWebPartDefinition webPart, NotificationCollection notifications)
        {
            string[] columns = new[] { "Name", "Package", "Title", "Description", "DefaultWidth", "DefaultHeight", "Type", "Src", "Location" };

            // Same fallbacks as the host-web rule: "[Not set]" when a property is null or
            // unspecified, with Content checked before Type, Src and Location. For example, a part
            // whose Content has Src set but Location null shows its Src text and "[Not set]" under
            // Location. ParentPackage must not be null.
            string[] values = new[] { webPart.Name != null ? webPart.Name : "[Not set]", webPart.ParentPackage.PackageName,
                                      webPart.Title != null ? webPart.LocalizedTitle : "[Not set]",
                                      webPart.Description != null ? webPart.LocalizedDescription : "[Not set]",
                                      webPart.DefaultWidthSpecified ? webPart.DefaultWidth.ToString() : "[Not set]",
                                      webPart.DefaultHeightSpecified ? webPart.DefaultHeight.ToString() : "[Not set]",
                                      webPart.Content != null ? webPart.Content.Type.ToString() : "[Not set]",
                                      webPart.Content != null && webPart.Content.Src != null ? webPart.Content.Src.ToString() : "[Not set]",
                                      webPart.Content != null && webPart.Content.Location != null ? webPart.Content.Location.ToString() : "[Not set]" };
            // The message uses the raw Title, not the localized title printed in the third cell.
            var message = string.Format(this.MessageTemplate(), webPart.Title);

            Notify(webPart, columns, values, message, notifications);
        }
    }
}
