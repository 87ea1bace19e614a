/*
 * Lists each client web part deployed to the host web as an eight-cell row: name, owning package,
 * localized title and description, default size, and content type and source.
 */
using OBNOZO.Inventory.Groups;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Apps;

namespace OBNOZO.Inventory
{
    [InventoryMetadata(typeof(FeatureElementsGroup),
        CheckId = "SPI026403",
        DisplayName = "HostWeb ClientWebParts",
        Description = "Provides information about deployed ClientsWebparts to the HostWeb.",
        Message = "Added HostWeb ClientWebPart '{0}' to inventory",
        SharePointVersion = new[] { "15", "16" })]
    public class HostWebClientWebParts : Sdk.Inventory.Inventory<HostWebClientWebPartDefinition>
    {
        public override void Visit(HostWebClientWebPartDefinition webPart, NotificationCollection notifications)
        {
            string[] columns = new[] { "Name", "Package", "Title", "Description", "DefaultWidth", "DefaultHeight", "Type", "Src" };

            // Each cell falls back to the literal "[Not set]". Title and description test the raw
            // property for null but print the localized one, sizes rely on their Specified flags,
            // and Type and Src are read only once Content is non-null; PackageName has no
            // fallback, so ParentPackage must be set.
            string[] values = new[] { webPart.Name != null ? webPart.Name : "[Not set]", webPart.ParentPackage.PackageName,
                                      webPart.Title != null ? webPart.LocalizedTitle : "[Not set]",
                                      webPart.Description != null ? webPart.LocalizedDescription : "[Not set]",
                                      webPart.DefaultWidthSpecified ? webPart.DefaultWidth.ToString() : "[Not set]",
                                      webPart.DefaultHeightSpecified ? webPart.DefaultHeight.ToString() : "[Not set]",
                                      webPart.Content != null ? webPart.Content.Type.ToString() : "[Not set]",
                                      webPart.Content != null && webPart.Content.Src != null ? webPart.Content.Src.ToString() : "[Not set]" };
            // Raw Title fills the message; a null Title formats as empty.
            var message = string.Format(this.MessageTemplate(), webPart.Title);

            Notify(webPart, columns, values, message, notifications);
        }
    }
}
