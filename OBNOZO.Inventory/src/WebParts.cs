/*
 * Adds one inventory row per web part file with its localized title and description, package,
 * assembly, type name and owning feature.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Inventory
{
    [InventoryMetadata(typeof(FeatureElementsGroup), CheckId = "SPI026401", DisplayName = "WebParts", Description = "Provides information about deployed Webparts.", Message = "Added WebPart '{0}' to inventory",
        SharePointVersion = new string[] { "12", "14", "15", "16" })]

    public class WebParts : OBNOZO.Sdk.Inventory.Inventory<WebPartFile>
    {
        public override void Visit(WebPartFile webPart, NotificationCollection notifications)
        {
            var headers = new[] { "Title", "Description", "Solution", "Assembly", "Type", "Feature" };
            // The Feature column takes the name found two levels up the parent chain from the web
            // part file.
            var content = new[] { webPart.LocalizedTitle, webPart.LocalizedDescription, webPart.ParentPackage.PackageName, webPart.Assembly, webPart.TypeName, webPart.Parent.Parent.ReadableElementName };
            // The message uses the raw Title, while the row shows the localized one.
            var message = string.Format(this.MessageTemplate(), webPart.Title);
            this.Notify(webPart, headers, content, message, notifications);
        }
    }
}
