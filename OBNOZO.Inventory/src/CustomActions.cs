/*
 * Adds one inventory row per custom action with its localized title and description, group ID,
 * location, required rights and ID. The log message is built from the action's raw Title.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Inventory
{
    [InventoryMetadata(typeof(FeatureElementsGroup), CheckId = "SPI025701", DisplayName = "Custom Actions", Description = "Provides information about deployed CustomActions.", Message = "Added custom action '{0}' to inventory",
        SharePointVersion = new string[] { "12", "14", "15", "16" })]

    public class CustomActions : OBNOZO.Sdk.Inventory.Inventory<CustomActionDefinition>
    {
        public override void Visit(CustomActionDefinition customAction, NotificationCollection notifications)
        {
            var headers = new[] { "Title", "Description", "GroupId", "Location", "Rights", "ID" };
            // Column order must match the six headers above; each value goes through
            // OrEmptyStringIfNull.
            var content = new[] { customAction.LocalizedTitle.OrEmptyStringIfNull(), customAction.LocalizedDescription.OrEmptyStringIfNull(), customAction.GroupId.OrEmptyStringIfNull(), customAction.Location.OrEmptyStringIfNull(), customAction.Rights.OrEmptyStringIfNull(), customAction.Id.OrEmptyStringIfNull() };
            var message = string.Format(this.MessageTemplate(), customAction.Title);
            this.Notify(customAction, headers, content, message, notifications);
        }
    }
}
